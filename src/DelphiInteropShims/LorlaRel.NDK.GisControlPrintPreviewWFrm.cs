/*
 * Wraps a Windows Forms print-preview dialog around a preview control and a PrintDocument,
 * alongside a plain base object whose members forward to Borland.Delphi.TObjectHelper. A caller
 * sets GIS_Viewer, may hook the Help event, then calls Preview with a PrintDocument; that resets
 * to page 1, renders it into the status text and shows the form modally. Toolbar clicks and keys
 * go to the act...Execute methods, which change pageNumber or printer settings, re-render through
 * previewControl.Preview and finish with actUpdate to recompute button states. Static constructors
 * run a shared runtime initializer and then force other class constructors, and each nested
 * ...Class type holds a singleton metaclass that can create new instances.
 */
namespace DelphiInteropShims
{
internal class DelphiObjectBase
{
public LorlaRel.NDK.DRAROVEL_LocalizedNotificationProc LocalizedNotificationHandler;
public void Destroy()
{
Borland.Delphi.TObjectHelper.Free(this);
}
[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
public Borland.Delphi.ComponentClassType GetClassType()
{
return Borland.Delphi.TObjectHelper.ClassType(this);
}
/// <summary>
/// Each static member from here through GetMethodName takes a DelphiObjectClass metaclass reference
/// instead of an instance and passes it unchanged to the matching TObjectHelper call.
/// </summary>
[Borland.Delphi.TMethodAttribute(4u)]
static public string GetClassName(DelphiObjectClass classRef)
{
return Borland.Delphi.TObjectHelper.ClassName(classRef);
}
[Borland.Delphi.TMethodAttribute(4u)]
static public bool IsClassNamed(DelphiObjectClass classRef, string name)
{
return Borland.Delphi.TObjectHelper.ClassNameIs(classRef, name);
}
[Borland.Delphi.TMethodAttribute(4u)]
[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
static public Borland.Delphi.ComponentClassType GetClassParent(DelphiObjectClass classRef)
{
return Borland.Delphi.TObjectHelper.ClassParent(classRef);
}
[Borland.Delphi.TMethodAttribute(4u)]
static public System.Type GetClassInfo(DelphiObjectClass classRef)
{
return Borland.Delphi.TObjectHelper.ClassInfo(classRef);
}
[Borland.Delphi.TMethodAttribute(4u)]
static public bool InheritsFromClass(DelphiObjectClass classRef, Borland.Delphi.ComponentClassType parent)
{
return Borland.Delphi.TObjectHelper.InheritsFrom(classRef, parent);
}
[Borland.Delphi.TMethodAttribute(4u)]
static public System.Reflection.MemberInfo FindMethodAddress(DelphiObjectClass classRef, string methodName)
{
return Borland.Delphi.TObjectHelper.MethodAddress(classRef, methodName);
}
[Borland.Delphi.TMethodAttribute(4u)]
static public string GetMethodName(DelphiObjectClass classRef, System.Reflection.MemberInfo methodAddress)
{
return Borland.Delphi.TObjectHelper.MethodName(classRef, methodAddress);
}
public object GetFieldAddress(string fieldName)
{
return Borland.Delphi.TObjectHelper.FieldAddress(this, fieldName);
}
/// <summary>
/// The message is passed by ref, so if the helper replaces the boxed message object, the caller's
/// variable sees the replacement.
/// </summary>
public void DispatchMessage(ref object message)
{
Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
}
/// <summary>
/// The runtime initializer runs first, then GisResource's class constructor is forced so its static
/// state exists before any instance of this type is built.
/// </summary>
static DelphiObjectBase()
{
global::Bootstrap.RuntimeInitializer.Initialize();
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisResource).TypeHandle);
}
/// <summary>
/// Initialize is called here as well as in the static constructor, so it runs once per
/// construction.
/// </summary>
public DelphiObjectBase()
{
global::Bootstrap.RuntimeInitializer.Initialize();
}
[System.CLSCompliant(false)]
[System.Runtime.InteropServices.ComVisible(false)]
public class DelphiObjectClass : Borland.Delphi.ComponentClassType
{
/// <summary>
/// Singleton metaclass, assigned by the static constructor below.
/// </summary>
public static DelphiObjectClass Instance;
public DelphiObjectClass()
{
global::Bootstrap.RuntimeInitializer.Initialize();
// Binds this metaclass to DelphiObjectBase through the inherited type-handle field.
FInstanceTypeHandle = typeof(DelphiObjectBase).TypeHandle;
}
static DelphiObjectClass()
{
global::Bootstrap.RuntimeInitializer.Initialize();
Instance = new DelphiObjectClass();
// Instance is already assigned when DelphiObjectBase's class constructor is forced.
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiObjectBase).TypeHandle);
}
public virtual object CreateInstance()
{
// Returns a fresh DelphiObjectBase typed as object; the method is virtual, so a derived metaclass
// can override what it creates.
object a = new DelphiObjectBase();
return a;
}
}
}
}
namespace LorlaRel.NDK
{
#region DRAROVEL_ControlPrintPreviewFrm
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlPrintPreviewWFrm")]
    public class DRAROVEL_ControlPrintPreviewFrm : System.Windows.Forms.Form
    {
        /// <summary>
        /// One-based current page: Preview resets it to 1 and the page buttons keep it between 1
        /// and 9999.
        /// </summary>
        internal int pageNumber;
        /// <summary>
        /// Created in the constructor rather than in InitializeComponent, then docked inside
        /// pnlPreview.
        /// </summary>
        internal global::LorlaRel.NDK.DRAROVEL_ControlPrintPreview previewControl;
        /// <summary>
        /// Stays null until Preview assigns it before ShowDialog; actUpdate reads its
        /// PrinterSettings from FormLoad, so it must be set before the form is shown.
        /// </summary>
        internal System.Drawing.Printing.PrintDocument printDocument;

        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds the toolbar images; indexes 0 to 4 go to Print, Printer Setup, Previous, Next and
        /// Help in that order.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;

        private System.Windows.Forms.ToolStrip toolBar1;

        private System.Windows.Forms.ToolStripButton tbtnPrint;

        private System.Windows.Forms.ToolStripButton tbtnPrinterSetup;

        private System.Windows.Forms.ToolStripButton tbtnPrevPage;

        private System.Windows.Forms.ToolStripLabel lblPageNumber;

        private System.Windows.Forms.ToolStripButton tbtnNextPage;

        private System.Windows.Forms.ToolStripButton tbtnHelp;

        private System.Windows.Forms.Panel pnlPreview;

        private System.Windows.Forms.StatusBar statusBar1;

        private System.Windows.Forms.StatusBarPanel statusBarPanel1;

        private global::System.Windows.Forms.PrintDialog printDialog;

        private global::System.Windows.Forms.PageSetupDialog pageSetupDialog;

       /// <summary>
       /// Backing delegate for the Help event; whether it is null decides if the Help button is
       /// visible.
       /// </summary>
       protected internal global::LorlaRel.NDK.DRAROVEL_HelpEvent FOnHelp;
        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager a =
                new System.Resources.ResourceManager(typeof(
                                                         DRAROVEL_ControlPrintPreviewFrm));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolBar1 = new System.Windows.Forms.ToolStrip();
            this.tbtnPrint = new System.Windows.Forms.ToolStripButton();
            this.tbtnPrinterSetup = new System.Windows.Forms.ToolStripButton();
            this.tbtnPrevPage = new System.Windows.Forms.ToolStripButton();
            this.tbtnNextPage = new System.Windows.Forms.ToolStripButton();
            this.tbtnHelp = new System.Windows.Forms.ToolStripButton();
            this.lblPageNumber = new System.Windows.Forms.ToolStripLabel();
            this.pnlPreview = new System.Windows.Forms.Panel();
            this.statusBar1 = new System.Windows.Forms.StatusBar();
            this.statusBarPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.printDialog = new global::System.Windows.Forms.PrintDialog();
            this.pageSetupDialog = new global::System.Windows.Forms.PageSetupDialog();
            this.toolBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).
                BeginInit();
            this.SuspendLayout();
            // 
            // ImageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream =
                a.GetObject(
                      global::Strings.ResourceStrings.ResolveString(
                          619422)) as System.Windows.Forms.ImageListStreamer;
            this.imageList1.TransparentColor = System.Drawing.Color.Fuchsia;
            // 
            // ToolBar1
            // 
            this.toolBar1.BackColor = System.Drawing.SystemColors.Control;
            this.toolBar1.CanOverflow = false;
            this.toolBar1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolBar1.Items.AddRange(
                new System.Windows.Forms.ToolStripItem[] {
                                                             this.tbtnPrint,
                                                             this.tbtnPrinterSetup,
                                                             this.tbtnPrevPage,
                                                             this.lblPageNumber,
                                                             this.tbtnNextPage,
                                                             this.tbtnHelp
                                                         });
            this.toolBar1.Location = new System.Drawing.Point(0, 0);
            this.toolBar1.Name = global::Strings.ResourceStrings.ResolveString(
                619470);
            this.toolBar1.Size = new System.Drawing.Size(613, 25);
            this.toolBar1.TabIndex = 0;
            this.toolBar1.Text = global::Strings.ResourceStrings.ResolveString(
                619494);
            // 
            // tbtnPrint
            // 
            this.tbtnPrint.BackColor = System.Drawing.SystemColors.Control;
            this.tbtnPrint.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtnPrint.Image = this.imageList1.Images[0];
            this.tbtnPrint.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tbtnPrint.Margin = new System.Windows.Forms.Padding(8, 1, 0, 1);
            this.tbtnPrint.Name = global::Strings.ResourceStrings.ResolveString(
                619518);
            this.tbtnPrint.Size = new System.Drawing.Size(24, 23);
            this.tbtnPrint.Text = global::Strings.ResourceStrings.ResolveString(
                619538);
            this.tbtnPrint.Click += new System.EventHandler(this.tbtnPrintClick);
            // 
            // tbtnPrinterSetup
            // 
            this.tbtnPrinterSetup.BackColor = System.Drawing.SystemColors.Control;
            this.tbtnPrinterSetup.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtnPrinterSetup.Image = this.imageList1.Images[1];
            this.tbtnPrinterSetup.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tbtnPrinterSetup.Margin = new System.Windows.Forms.Padding(7, 1, 7, 1);
            this.tbtnPrinterSetup.Name = global::Strings.ResourceStrings.ResolveString(
                619558);
            this.tbtnPrinterSetup.Size = new System.Drawing.Size(24, 23);
            this.tbtnPrinterSetup.Text = global::Strings.ResourceStrings.ResolveString(
                619592);
            this.tbtnPrinterSetup.Click += new System.EventHandler(this.tbtnPrinterSetupClick);
            // 
            // tbtnPrevPage
            // 
            this.tbtnPrevPage.BackColor = System.Drawing.SystemColors.Control;
            this.tbtnPrevPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtnPrevPage.Image = this.imageList1.Images[2];
            this.tbtnPrevPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tbtnPrevPage.Name = global::Strings.ResourceStrings.ResolveString(
                619626);
            this.tbtnPrevPage.Size = new System.Drawing.Size(24, 23);
            this.tbtnPrevPage.Text = global::Strings.ResourceStrings.ResolveString(
                619652);
            this.tbtnPrevPage.Click += new System.EventHandler(this.tbtnPrevPageClick);
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.Name = global::Strings.ResourceStrings.ResolveString(
                619678);
            this.lblPageNumber.Size = new System.Drawing.Size(30, 23);
            this.lblPageNumber.Text = global::Strings.ResourceStrings.ResolveString(
                619708);
            // 
            // tbtnNextPage
            // 
            this.tbtnNextPage.BackColor = System.Drawing.SystemColors.Control;
            this.tbtnNextPage.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtnNextPage.Image = this.imageList1.Images[3];
            this.tbtnNextPage.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tbtnNextPage.Name = global::Strings.ResourceStrings.ResolveString(
                619714);
            this.tbtnNextPage.Size = new System.Drawing.Size(24, 23);
            this.tbtnNextPage.Text = global::Strings.ResourceStrings.ResolveString(
                619740);
            this.tbtnNextPage.Click += new System.EventHandler(this.tbtnNextPageClick);
            // 
            // tbtnHelp
            // 
            this.tbtnHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tbtnHelp.Image = this.imageList1.Images[4];
            this.tbtnHelp.ImageTransparentColor = System.Drawing.Color.Fuchsia;
            this.tbtnHelp.Margin = new System.Windows.Forms.Padding(7, 1, 0, 1);
            this.tbtnHelp.Name = global::Strings.ResourceStrings.ResolveString(
                619766);
            this.tbtnHelp.Size = new System.Drawing.Size(24, 23);
            this.tbtnHelp.Text = global::Strings.ResourceStrings.ResolveString(
                619784);
            this.tbtnHelp.Click += new System.EventHandler(this.tbtnHelpClick);
            // 
            // StatusBar1
            // 
            this.statusBar1.Location = new System.Drawing.Point(0, 427);
            this.statusBar1.Name = global::Strings.ResourceStrings.ResolveString(
                619802);
            this.statusBar1.Panels.AddRange(new
                                               System.Windows.Forms.StatusBarPanel[] {
                                                                                         this.statusBarPanel1
                                                                                     });
            this.statusBar1.ShowPanels = true;
            this.statusBar1.Size = new System.Drawing.Size(613, 19);
            this.statusBar1.TabIndex = 1;
            this.statusBar1.Text = global::Strings.ResourceStrings.ResolveString(
                619818);
            // 
            // StatusBarPanel1
            // 
            this.statusBarPanel1.AutoSize =
                System.Windows.Forms.StatusBarPanelAutoSize.Spring;
            this.statusBarPanel1.Width = 597;
            // 
            // pnlPreview
            // 
            this.pnlPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlPreview.Location = new System.Drawing.Point(0, 24);
            this.pnlPreview.Name = global::Strings.ResourceStrings.ResolveString(
                619842);
            this.pnlPreview.Size = new System.Drawing.Size(613, 403);
            this.pnlPreview.TabIndex = 2;
            // 
            // DRAROVEL_ControlPrintPreviewFrm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(613, 446);
            this.Controls.Add(this.pnlPreview);
            this.Controls.Add(this.statusBar1);
            this.Controls.Add(this.toolBar1);
            this.KeyPreview = true;
            this.Location =
                new System.Drawing.Point(230, 200);
            this.Name = global::Strings.ResourceStrings.ResolveString(
                619858);
            this.ShowInTaskbar = false;
            this.Text = global::Strings.ResourceStrings.ResolveString(
                619916);
            this.KeyDown += new System.Windows.Forms.
                KeyEventHandler(this.
                                FormKeyDown);
            this.Load += new System.EventHandler(this.
                                                     FormLoad);
            ((System.ComponentModel.ISupportInitialize)(this.statusBarPanel1)).
                EndInit();
            this.toolBar1.ResumeLayout(false);
            this.toolBar1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Escape sets DialogResult to Cancel, which closes the modal dialog; F1 raises help with
        /// the form as sender. actUpdate runs after every key, including keys neither branch
        /// handles.
        /// </summary>
        private void FormKeyDown(object a, System.Windows.Forms.KeyEventArgs b)
        {
            if (b.KeyCode == System.Windows.Forms.Keys.Escape)
                DialogResult = System.Windows.Forms.DialogResult.Cancel;
            else if (b.KeyCode == System.Windows.Forms.Keys.F1)
                actHelpExecute(a);
            actUpdate();

        }

        private void FormLoad(object a, System.EventArgs b)
        {
            // Runs after Preview has already rendered page 1, because Preview sets the fields
            // before calling ShowDialog; actUpdate then sets the initial button states.
            previewControl.ResizeEx(b);
            actUpdate();

        }
        private void tbtnPrintClick(object a, System.EventArgs b)
        {
            actPrintExecute();

        }

        private void tbtnPrinterSetupClick(object a, System.EventArgs b)
        {
            actPrinterSetupExecute();

        }

        private void tbtnPrevPageClick(object a, System.EventArgs b)
        {
            actPrevPageExecute();

        }

        private void tbtnNextPageClick(object a, System.EventArgs b)
        {
            actNextPageExecute();

        }
        private void tbtnHelpClick(object a, System.EventArgs b)
        {
            // Passes the toolbar button as sender, whereas the F1 path passes the form.
            actHelpExecute(a);

        }

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool Disposing)
        {
            // Only the designer container is disposed here; base.Dispose disposes the child
            // controls, including previewControl inside pnlPreview.
            if (Disposing && components != null)
                components.Dispose();
            base.Dispose(Disposing);
        }

        protected void actPrintExecute()
        {
            // Binding the dialog to printDocument makes the chosen printer settings land on that
            // document.
            printDialog.Document = printDocument;
            printDialog.AllowPrintToFile = false;
            if (printDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Printing goes through the viewer rather than printDocument.Print; afterwards the
                // current page is rendered again so the preview reflects the chosen settings.
                previewControl.GIS_Viewer.Print(printDialog.Document);
                statusBar1.Panels[0].Text =
                    previewControl.Preview(printDocument, pageNumber);
            }
            actUpdate();

        }

        protected void actPrinterSetupExecute()
        {
            pageSetupDialog.Document = printDocument;
            // Margin fields in the dialog can be edited only when the document's origin is at the
            // margins.
            pageSetupDialog.AllowMargins = printDocument.OriginAtMargins;
            // Margins takes left, right, top, bottom, so the minimum left is HardMarginX, the
            // minimum top is HardMarginY, and right and bottom are 0. Math.Round rounds halves to
            // even, so 12.6 gives 13 and 12.5 gives 12. The checked cast throws OverflowException
            // if a value falls outside the int range.
            pageSetupDialog.MinMargins =
                new System.Drawing.Printing.Margins(checked((int)(System.Math.Round(
                                                                       printDocument.
                                                                           DefaultPageSettings
                                                                           .
                                                                           HardMarginX
                                                                       )))
                ,
                                                    0, checked((int)(System.Math.Round(
                                                                         printDocument.
                                                                             DefaultPageSettings
                                                                             .
                                                                             HardMarginY
                                                                         ))), 0);
            // On cancel the preview is not re-rendered, but actUpdate still runs.
            if (pageSetupDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                statusBar1.Panels[0].Text =
                    previewControl.Preview(printDocument, pageNumber);
            }
            actUpdate();
        }

        protected void actPrevPageExecute()
        {
            // Clamped at 1: from page 1 the page stays 1 and the preview is rendered again.
            pageNumber = System.Math.Max(1, pageNumber - 1);
            statusBar1.Panels[0].Text = previewControl.Preview(printDocument, pageNumber);
            actUpdate();
        }

        protected void actNextPageExecute()
        {
            // Capped at 9999; normally the button is already disabled once the control reports
            // IsLastPage.
            pageNumber = System.Math.Min(9999, pageNumber + 1);
            statusBar1.Panels[0].Text = previewControl.Preview(printDocument, pageNumber);
            actUpdate();
        }

        protected void actHelpExecute(object _sender)
        {
            // The sender passes through unchanged, and the event args carry this form's Name.
            if (FOnHelp != null)
                FOnHelp(_sender, new global::LorlaRel.NDK.DRAROVEL_HelpEventArgs(
                             Name));
            actUpdate();
        }
        protected void actUpdate()
        {
            bool f = true;
            // The label shows the bare number, so page 3 appears as "3".
            lblPageNumber.Text = pageNumber.ToString();
            // Print is enabled only when at least one printer is installed and the document's
            // printer settings are valid.
            tbtnPrint.Enabled = global::System.Drawing.Printing.PrinterSettings.
                               InstalledPrinters.Count > 0 &&
                           printDocument.PrinterSettings.IsValid == f;

            // Setup needs an installed printer but does not check whether the settings are valid.
            tbtnPrinterSetup.Enabled = global::System.Drawing.Printing.PrinterSettings.
                               InstalledPrinters.Count > 0;
            tbtnPrevPage.Enabled = pageNumber > 1;
            tbtnNextPage.Enabled = !previewControl.IsLastPage;
            // On page 1 of a preview whose first page is also its last, both arrows are disabled,
            // so the label and both arrows are hidden.
            lblPageNumber.Enabled = tbtnPrevPage.Enabled || tbtnNextPage.Enabled;
            tbtnPrevPage.Visible = lblPageNumber.Enabled;
            tbtnNextPage.Visible = lblPageNumber.Enabled;
            lblPageNumber.Visible = lblPageNumber.Enabled;

            tbtnHelp.Visible = FOnHelp != null;
        }

        #region Calling by friends

        internal global::LorlaRel.NDK.DRAROVEL_Viewer GetGisViewer()
        {
            return previewControl.GIS_Viewer;
        }

        internal void SetGisViewer(global::LorlaRel.NDK.DRAROVEL_Viewer a)
        {
            // Assigns only when object.Equals reports a different viewer, then Control.Update
            // repaints any invalid regions right away; the page is not rendered again.
            if (!object.Equals(previewControl.GIS_Viewer, a))
            {
                previewControl.GIS_Viewer = a;
                this.Update();
            }
        }

        /// <summary>
        /// Replaces the whole delegate rather than combining with it, and refreshes the Help button
        /// visibility right away.
        /// </summary>
        internal void SetHelpEvent(global::LorlaRel.NDK.DRAROVEL_HelpEvent a)
        {
            FOnHelp = a;
            tbtnHelp.Visible = FOnHelp != null;
        }
        #endregion

        #region LifeCycle

        /// <summary>
        /// Forces the class constructor of GisControlPrintPreviewWFrm in Units after the shared
        /// initializer has run.
        /// </summary>
        static DRAROVEL_ControlPrintPreviewFrm()
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisControlPrintPreviewWFrm).TypeHandle);
        }

        public DRAROVEL_ControlPrintPreviewFrm()
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
            // InitializeComponent must run first, because the lines that follow set properties on
            // controls it creates.
            InitializeComponent();
            // Rebuilds the font with the character set from GisLocalizedCharset and copies every
            // other attribute from the current font.
            this.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, this.Font.Style, this.Font.Unit, (byte)global::LorlaRel.NDK.Units.GisResource.GisLocalizedCharset(), this.Font.GdiVerticalFont);
            this.Text = global::LorlaRel.NDK.Units.GisResource.GIS_RS_PREVIEW_DLG;
            tbtnPrint.ToolTipText = global::LorlaRel.NDK.Units.GisResource.GIS_RS_PREVIEW_PRINT;
            tbtnPrinterSetup.ToolTipText = global::LorlaRel.NDK.Units.GisResource.GIS_RS_PREVIEW_PRINTERSETUP;
            tbtnPrevPage.ToolTipText = global::LorlaRel.NDK.Units.GisResource.GIS_RS_PREVIEW_PREVPAGE;
            tbtnNextPage.ToolTipText = global::LorlaRel.NDK.Units.GisResource.GIS_RS_PREVIEW_NEXTPAGE;
            tbtnHelp.ToolTipText = global::LorlaRel.NDK.Units.GisResource.GIS_RS_PREVIEW_HELP;

            previewControl = new global::LorlaRel.NDK.DRAROVEL_ControlPrintPreview();
            // Adding the control to pnlPreview.Controls afterwards moves its parent from the form
            // to the panel.
            previewControl.Parent = this;
            previewControl.Dock = System.Windows.Forms.DockStyle.Fill;
            pnlPreview.Controls.Add(previewControl);


            this.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
            this.UpdateStyles();
            // With the metric system, the page setup dialog shows and converts margins in
            // millimetres.
            if (global::LorlaRel.NDK.Units.GisDefs.GisIsMetricSystem())
                pageSetupDialog.EnableMetric = true;
        }
        #endregion

        #region interface

        /// <summary>
        /// Does nothing when the viewer or the document is null. Otherwise it stores the document,
        /// shows page 1 with the rendered result in the status bar, and blocks in ShowDialog until
        /// the form closes.
        /// </summary>
        public void Preview(
            [System.Runtime.InteropServices.In]
            global::System.Drawing.Printing.PrintDocument _printer)
        {
            if (GIS_Viewer != null && _printer != null)
            {
                printDocument = _printer;
                pageNumber = 1;
                statusBar1.Panels[0].Text = previewControl.Preview(printDocument, pageNumber);
                ShowDialog();
            }

        }

        #endregion

        #region Properties

        /// <summary>
        /// The value lives on previewControl, not on this form.
        /// </summary>
        [System.ComponentModel.Browsable(
            false)]
        public global::LorlaRel.NDK.DRAROVEL_Viewer GIS_Viewer
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
            ] get
            {
                return GetGisViewer();
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
            ] set { SetGisViewer(value); }
        }
        #endregion

        #region Events
        /// <summary>
        /// Synchronized accessors lock on the form instance. The add accessor combines into FOnHelp
        /// directly and leaves the Help button visibility for the next actUpdate, while remove goes
        /// through SetHelpEvent and hides the button at once when no handler is left.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event global::LorlaRel.NDK.DRAROVEL_HelpEvent Help
        {
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)
            ] add
            {
                FOnHelp = (object)System.Delegate.Combine(
                    (FOnHelp),
                    (value)) as
                          global::LorlaRel.NDK.DRAROVEL_HelpEvent;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)
            ] remove { SetHelpEvent(System.Delegate.Remove((FOnHelp), (value)) as global::LorlaRel.NDK.DRAROVEL_HelpEvent); }
        }
        #endregion
        #region Class

        /// <summary>
        /// Metaclass for the form, built the same way as DelphiObjectClass.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class PrintPreviewFormClass : Borland.Delphi.ComponentClassType
        {
            public static PrintPreviewFormClass Instance;

            #region LifeCycle

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
            ] public PrintPreviewFormClass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                // Binds this metaclass to the form type, so its type handle identifies
                // DRAROVEL_ControlPrintPreviewFrm.
                FInstanceTypeHandle = typeof(global::LorlaRel.NDK.
                                            DRAROVEL_ControlPrintPreviewFrm).
                    TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
            ] static PrintPreviewFormClass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                (Instance) =
                    new global::LorlaRel.NDK.DRAROVEL_ControlPrintPreviewFrm.PrintPreviewFormClass();
                // The singleton exists before the form's class constructor is forced, and that
                // constructor in turn forces the unit's class constructor.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.DRAROVEL_ControlPrintPreviewFrm).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.NoInlining)
            ] public virtual object CreateInstance()
            {
                // Each call builds and initializes a new form, including its preview control.
                object a = new global::LorlaRel.NDK.
                               DRAROVEL_ControlPrintPreviewFrm();
                return a;
            }
            #endregion
        }
        #endregion
    }
    #endregion
}
