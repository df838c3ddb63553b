/*
 * Runs a step-by-step data import dialog. The start page parses a chosen file: an IIF file goes
 * straight to the finished page, and a parsed CSV file leads to a column mapping page for its
 * entity, whose mapping is then imported into the database. currentStep holds the step and
 * importResult holds each stage's result, which MoveToNextStep reads and then replaces, so the
 * mapping step depends on the parse result the start step left behind. The upper panel of the
 * split container shows one page at a time, and each Show method swaps that content and sets which
 * navigation buttons are visible and enabled. Errors thrown during the database import become
 * result codes, and those codes decide which dialog appears and whether the user stays on the
 * mapping page.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using System.ComponentModel;



using Renrenex.Rapid.Base;
using static Renrenex.Rapid.Module.ImpExpManager;

namespace Renrenex.Rapid.Module
{
    public class FmImportWizard : FormWithFormClicked
    {
        private enum ImportStep : int { Start, MapColumns, ImportData, Finish};
        /// <summary>
        /// Start page, created once in OnLoad and shown again as the same instance when Previous
        /// returns to it.
        /// </summary>
        private CtrlImportWizardStart ctrlWizard1 = null;
        private CtrlImportWizardFinished ctrlWizardFinished = null;
        /// <summary>
        /// ShowMapping sets this to a new page for the parsed entity each time the mapping step is
        /// entered, and MoveToNextStep reads the mapping from it.
        /// </summary>
        private ICtrlImportWizardMap ctrlWizardMap = null;
        
        /// <summary>
        /// Moves to MapColumns only after a CSV parse succeeds, and MoveToPrevStep sets it back to
        /// Start. A finished import leaves it unchanged, because the finished page hides Next and
        /// Previous instead.
        /// </summary>
        private ImportStep currentStep = ImportStep.Start;
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Holds the start step's parse result, which for CSV is an ImportResultCSV. The mapping
        /// step casts it to that type and then replaces it with the import result. When the import
        /// throws, the same object is kept so that its code can be rewritten.
        /// </summary>
        private IImportResult importResult = null;

        private System.ComponentModel.IContainer components = null;
        private CtrlCustomPanel ctrlCustomPanel1;
        private CtrlStyledSplitContainer splitContainer1;
        public CtrlStyledButton bttnPrev;
        public CtrlStyledButton bttnNext;
        public CtrlStyledButton bttnCancel;

        /// <summary>
        /// Layout is suspended while the designer controls are built and their captions are
        /// registered for translation, so the form lays out only once when layout resumes.
        /// </summary>
        public FmImportWizard()
        {
            this.SuspendLayout();

            InitializeComponent();

            UILanguage.RegisterAndUpdateAll(this);

            this.ResumeLayout(false);
        }

        /// <summary>
        /// The page controls are created here, after the constructor, and ShowStart needs
        /// ctrlWizard1 to exist because it reads EnableTryNext from it.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.SuspendLayout();

            base.OnLoad(e);
            this.ctrlWizard1 = new CtrlImportWizardStart();
            this.ctrlWizardFinished = new CtrlImportWizardFinished();
            this.ctrlWizard1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlWizardFinished.Dock = System.Windows.Forms.DockStyle.Fill;

            ShowStart();

            this.ResumeLayout(false);
        }

        private void bttnNext_Click(object sender, EventArgs e)
        {
            MoveToNextStep();
        }

        /// <summary>
        /// Does the current step's work on the UI thread. All three buttons are disabled and the
        /// form is repainted first, so they appear greyed and can't be clicked again while parsing
        /// or importing blocks. Each outcome then re-enables only the buttons that suit the page
        /// left on screen.
        /// </summary>
        private void MoveToNextStep()
        {
            Cursor.Current = Cursors.WaitCursor;
            bttnPrev.Enabled = false;
            bttnNext.Enabled = false;
            bttnCancel.Enabled = false;
            this.Refresh();
            
            switch (currentStep)
            {
                case ImportStep.Start:
                    // If the start page rejects the input, only Next and Cancel come back, since
                    // there is no page before the start page.
                    if (ctrlWizard1.CanMoveToNextStep())
                    {
                        // Parsing uses the header-row choice from the start page. SuccessForIIF
                        // needs no mapping and finishes at once, and SuccessParsingCSV moves to
                        // the mapping page. Any other code keeps the user on the start page.
                        importResult = ctrlWizard1.StartParsingFile(ctrlWizard1.HasHeaderRow);
                        switch (importResult.ResultCode)
                        {
                            case ImportResultCode.SuccessForIIF:
                                ShowFinishedSuccess();
                                break;
                            case ImportResultCode.SuccessParsingCSV:
                                ShowMapping();
                                currentStep = ImportStep.MapColumns;
                                break;
                            default:
                                bttnNext.Enabled = true;
                                bttnCancel.Enabled = true;
                                break;
                        }
                    }
                    else
                    {
                        bttnNext.Enabled = true;
                        bttnCancel.Enabled = true;
                    }                    
                    break;
                case ImportStep.MapColumns:
                    // The mapping is taken before the try block so that it can still be saved
                    // below when the import throws.
                    IImpExpMapping mapping = ctrlWizardMap.GetMapping();
                    try
                    {
                        // The language page's mapping is cast to ImpExpMappingLanguageResource and
                        // gets the chosen language id before the import runs.
                        if (ctrlWizardMap is CtrlImportWizardMapLanguage)
                        {
                            ((ImpExpMappingLanguageResource)mapping).LanguageId = ((CtrlImportWizardMapLanguage)ctrlWizardMap).GetLanguage();
                        }
                        // The cast needs importResult to still hold the CSV parse result from the
                        // start step. On success importResult is replaced by the returned import
                        // outcome.
                        importResult = ImpExpManager.Instance.ImportCSVDataToDB((ImportResultCSV)importResult, mapping);
                    }
                    catch (Exception ex)
                    {
                        log.Error(ex);
                        StandardExceptionHandler handler = StandardExceptionHandler.NewInstance;
                        // The handler only marks a free-edition limit error by setting
                        // HitRecordLimit. It returns ErrorHandled so TryHandleException reports it
                        // as handled and the branch below keeps that code.
                        handler.RegisterErrorHandler(ServerReturnedError.ErrorNumber.FreeEditionLimitExceeded,
                            delegate(ServerReturnedError error, Exception dummy, IRenrenexBusinessBase bo, object[] parameters)
                            {
                                importResult.ResultCode = ImportResultCode.HitRecordLimit;
                                return UIConstants.ErrorHandlingStatus.ErrorHandled;
                            });
                        // Any other handled error becomes HandledError, and an unhandled one becomes
                        // ImportingError. A code already set to HitRecordLimit is never overwritten.
                        if (handler.TryHandleException(ex) == UIConstants.ErrorHandlingStatus.ErrorHandled)
                        {
                            if (importResult.ResultCode != ImportResultCode.HitRecordLimit)
                            {
                                importResult.ResultCode = ImportResultCode.HandledError;
                            }
                        }
                        else if (importResult.ResultCode != ImportResultCode.HitRecordLimit)
                        {
                            importResult.ResultCode = ImportResultCode.ImportingError;
                        }
                    }

                    // Runs after both the success path and the catch path, so the user's column
                    // choices are saved even when the import fails. This also relies on
                    // importResult being an ImportResultCSV.
                    mapping.SaveCSVMappings(((ImportResultCSV)importResult).ParseResult);

                    switch (importResult.ResultCode)
                    {
                        case ImportResultCode.SuccessImportMapping:
                            // A success can still carry a message. It is shown as an info dialog
                            // before any failed rows are listed and before the finished page
                            // appears.
                            if(!string.IsNullOrEmpty(importResult.ErrorMessage))
                            {
                                ShowImportError(importResult.ErrorMessage);
                            }

                            // FailedImports may be null or empty, and in either case nothing is
                            // listed. Rows are only shown for some entities (see
                            // ShowFailedImports).
                            if (((ImportResultCSV)importResult).FailedImports != null && ((ImportResultCSV)importResult).FailedImports.Count > 0)
                            {
                                ShowFailedImports(((ImportResultCSV)importResult).FailedImports, importResult.Entity);
                            }

                            // After a language import, UILanguage updates the labels of saved
                            // controls.
                            if (importResult.Entity.Equals(ImpExpEnumEntitiesType.Enums.Language))
                            {
                                UILanguage.UpdateSavedControlsLabels();
                            }

                            ShowFinishedSuccess();
                            break;
                        case ImportResultCode.ImportingError:
                            // On a formatting error all three buttons come back, so the user can
                            // change the mapping, go back to the start page, or cancel.
                            DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Data imported has formatting error.  Check if the data format is correct and no duplicated names are used.");
                            bttnPrev.Enabled = true;
                            bttnNext.Enabled = true;
                            bttnCancel.Enabled = true;
                            break;
                        case ImportResultCode.HitRecordLimit:
                            // The limit in the message is the literal 100 passed to string.Format.
                            var MsgResult = DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Question, "Upgrade Now", "Later", string.Format("The Free edition of inFlow Inventory is limited to a combined total of {0} customers and products.  To add more customers or products, please upgrade to the Standard Edition.", 100));
                            // "Upgrade Now" runs the upgrade action. Either way the wizard stays on
                            // the mapping step.
                            if (MsgResult == PopupDialogResult.Proceed)
                                FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.ST_UpgradeEdition);
                            bttnPrev.Enabled = true;
                            bttnNext.Enabled = true;
                            bttnCancel.Enabled = true;
                            break;
                        // HandledError and any other code only restore the three buttons and show
                        // no message here, which leaves the user on the mapping page.
                        case ImportResultCode.HandledError:
                            bttnPrev.Enabled = true;
                            bttnNext.Enabled = true;
                            bttnCancel.Enabled = true;
                            break;
                        default:
                            bttnPrev.Enabled = true;
                            bttnNext.Enabled = true;
                            bttnCancel.Enabled = true;
                            break;
                    }
                    break;
                default:
                    break;
            }


            // Restores the cursor on every path, including the ones that stay on the same page.
            Cursor.Current = Cursors.Default;
            this.Refresh();
        }

        /// <summary>
        /// Shown as info rather than as an error, because it is only called when the overall code
        /// is SuccessImportMapping.
        /// </summary>
        private void ShowImportError(string errorMessage)
        {
            DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Info, errorMessage);
        }

        /// <summary>
        /// Only sales orders and purchase orders list their failed rows, in the duplicate orders
        /// dialog. For any other entity nothing is shown.
        /// </summary>
        private void ShowFailedImports(List<string> failedImports, ImpExpEnumEntitiesType.Enums entity)
        { 
            switch(entity)
            {
                case ImpExpEnumEntitiesType.Enums.SalesOrder:
                case ImpExpEnumEntitiesType.Enums.PurchaseOrder:
                    DlgDuplicateOrders.ShowOrders(this, failedImports);
                    break;
            }
        }

        
        /// <summary>
        /// Builds a new mapping page for the parsed entity on each visit, fills it from the CSV
        /// parse result, and keeps it in ctrlWizardMap for the import step. It replaces whatever
        /// the upper panel held, and all three buttons are shown and enabled so the user can
        /// import, go back or cancel.
        /// </summary>
        private void ShowMapping()
        {
            Control SplitContainerPanel1Control=null;
            ImportResultCSV tmpResult = (ImportResultCSV)importResult;

            switch (importResult.Entity)
            {
                case ImpExpEnumEntitiesType.Enums.Customer:
                    CtrlImportWizardMapCustomer custCtrlMap = new CtrlImportWizardMapCustomer();
                    custCtrlMap.InitMappings(tmpResult);
                    ctrlWizardMap = custCtrlMap;
                    SplitContainerPanel1Control = custCtrlMap;
                    break;
                case ImpExpEnumEntitiesType.Enums.Vendor:
                    CtrlImportWizardMapVendor vendorCtrlMap = new CtrlImportWizardMapVendor();
                    vendorCtrlMap.InitMappings(tmpResult);
                    ctrlWizardMap = vendorCtrlMap;
                    SplitContainerPanel1Control = vendorCtrlMap;
                    break;
                case ImpExpEnumEntitiesType.Enums.Item:
                    CtrlImportWizardMapItem itemCtrlMap = new CtrlImportWizardMapItem();
                    itemCtrlMap.InitMappings(tmpResult);
                    ctrlWizardMap = itemCtrlMap;
                    SplitContainerPanel1Control = itemCtrlMap;
                    break;
                case ImpExpEnumEntitiesType.Enums.Inventory:
                    CtrlImportWizardMapInventory invCtrlMap = new CtrlImportWizardMapInventory();
                    invCtrlMap.InitMappings(tmpResult);
                    ctrlWizardMap = invCtrlMap;
                    SplitContainerPanel1Control = invCtrlMap;
                    break;
                case ImpExpEnumEntitiesType.Enums.SalesOrder:
                    CtrlImportWizardMapSalesOrder soCtrlMap = new CtrlImportWizardMapSalesOrder();
                    soCtrlMap.InitMappings(tmpResult);
                    ctrlWizardMap = soCtrlMap;
                    SplitContainerPanel1Control = soCtrlMap;
                    break;
                case ImpExpEnumEntitiesType.Enums.PurchaseOrder:
                    CtrlImportWizardMapPurchaseOrder poCtrlMap = new CtrlImportWizardMapPurchaseOrder();
                    poCtrlMap.InitMappings(tmpResult);
                    ctrlWizardMap = poCtrlMap;
                    SplitContainerPanel1Control = poCtrlMap;
                    break;
                case ImpExpEnumEntitiesType.Enums.Language:
                    CtrlImportWizardMapLanguage languageCtrlMap = new CtrlImportWizardMapLanguage();
                    languageCtrlMap.InitMappings(tmpResult);
                    ctrlWizardMap = languageCtrlMap;
                    SplitContainerPanel1Control = languageCtrlMap;
                    break;
                case ImpExpEnumEntitiesType.Enums.BOM:
                    CtrlImportWizardMapBom itemBomCtrlMap = new CtrlImportWizardMapBom();
                    itemBomCtrlMap.InitMappings(tmpResult);
                    ctrlWizardMap = itemBomCtrlMap;
                    SplitContainerPanel1Control = itemBomCtrlMap;
                    break;
                default:
                    break;
            }

            SplitContainerPanel1Control.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(SplitContainerPanel1Control);

            this.bttnPrev.Visible = true;
            this.bttnNext.Visible = true;
            this.bttnCancel.Visible = true;
            this.bttnPrev.Enabled = true;
            this.bttnNext.Enabled = true;
            this.bttnCancel.Enabled = true;
            this.Refresh();
        }



        /// <summary>
        /// Ends the wizard. Previous and Next are hidden so no further step can run, and Cancel is
        /// relabelled with the translated Close text. The finished page takes its counts from
        /// importResult, which is the parse result for IIF files and the import result for CSV
        /// files. The completion is also queued with UsageTracker.
        /// </summary>
        private void ShowFinishedSuccess()
        {
            this.bttnPrev.Visible = false;
            this.bttnNext.Visible = false;
            this.bttnCancel.Visible = true;
            this.bttnCancel.Enabled = true;
            this.bttnCancel.Text = LanguageHelper.GetResource("&Close");
            ctrlWizardFinished.UpdateCounts(importResult);

            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(this.ctrlWizardFinished);

            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Settings, UsageTracker.Entity.Settings_Import, UsageTracker.Action.Completed);

            this.Refresh();
        }

        /// <summary>
        /// Previous stays hidden on the first page, and Next is enabled only as far as the start
        /// page's EnableTryNext allows.
        /// </summary>
        private void ShowStart()
        {
            this.bttnPrev.Visible = false;
            this.bttnNext.Visible = true;
            this.bttnNext.Enabled = ctrlWizard1.EnableTryNext;
            this.bttnCancel.Visible = true;
            this.bttnCancel.Enabled = true;

            this.splitContainer1.Panel1.Controls.Clear();
            this.splitContainer1.Panel1.Controls.Add(this.ctrlWizard1);
            this.Refresh();
        }

        /// <summary>
        /// Closes the form whether the button reads Cancel or Close. The designer also gives this
        /// button DialogResult.Cancel.
        /// </summary>
        private void bttnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void bttnPrev_Click(object sender, EventArgs e)
        {
            MoveToPrevStep();
        }

        /// <summary>
        /// Going back from the mapping page shows the start page again and resets currentStep.
        /// ShowStart then re-enables the buttons that fit that page. The mapping page is discarded,
        /// and a new one is built on the next successful parse.
        /// </summary>
        private void MoveToPrevStep()
        {
            Cursor.Current = Cursors.WaitCursor;
            bttnPrev.Enabled = false;
            bttnNext.Enabled = false;
            bttnCancel.Enabled = false;
            this.Refresh();

            switch (currentStep)
            {
                case ImportStep.MapColumns:
                    ShowStart();
                    currentStep = ImportStep.Start;
                    break;
                default:
                    break;
            }

            Cursor.Current = Cursors.Default;
            this.Refresh();
        }

        /// <summary>
        /// Pairs combo boxes with binding sources by index, so cb[i] gets bs[i]. If the arrays
        /// differ in length nothing is assigned: three boxes and two sources leave all three boxes
        /// unchanged.
        /// </summary>
        public static void SetBindingSources(CtrlNullableComboBox[] cb, BindingSource[] bs)
        {
            if (cb.Length != bs.Length) return;
            for (int i = 0; i < cb.Length; i++)
            {
                cb[i].DataSource = bs[i];
            }
        }

        /// <summary>
        /// Disposes the designer's component container together with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the page panel sits above a button strip of at least 35 pixels that
        /// keeps its size when the form is resized. Next is the accept button, so Enter advances
        /// the wizard, and Previous starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmImportWizard));
            this.ctrlCustomPanel1 = new CtrlCustomPanel();
            this.splitContainer1 = new CtrlStyledSplitContainer();
            this.bttnPrev = new CtrlStyledButton();
            this.bttnNext = new CtrlStyledButton();
            this.bttnCancel = new CtrlStyledButton();
            this.ctrlCustomPanel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.Controls.Add(this.splitContainer1);
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(4);
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(492, 576);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.Transparent;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(4, 4);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.bttnPrev);
            this.splitContainer1.Panel2.Controls.Add(this.bttnNext);
            this.splitContainer1.Panel2.Controls.Add(this.bttnCancel);
            this.splitContainer1.Panel2MinSize = 35;
            this.splitContainer1.Size = new System.Drawing.Size(484, 568);
            this.splitContainer1.SplitterDistance = 532;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            // 
            // bttnPrev
            // 
            this.bttnPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnPrev.AutoEllipsis = true;
            this.bttnPrev.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnPrev.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnPrev.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnPrev.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnPrev.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnPrev.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnPrev.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnPrev.Location = new System.Drawing.Point(247, 6);
            this.bttnPrev.Name = "bttnPrev";
            this.bttnPrev.OverriddenSize = new System.Drawing.Size(75, 21);
            this.bttnPrev.Size = new System.Drawing.Size(75, 21);
            this.bttnPrev.TabIndex = 0;
            this.bttnPrev.Text = "< &Previous";
            this.bttnPrev.UseVisualStyleBackColor = true;
            this.bttnPrev.Visible = false;
            this.bttnPrev.Click += new System.EventHandler(this.bttnPrev_Click);
            // 
            // bttnNext
            // 
            this.bttnNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnNext.AutoEllipsis = true;
            this.bttnNext.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnNext.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnNext.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnNext.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnNext.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnNext.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnNext.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnNext.Location = new System.Drawing.Point(328, 6);
            this.bttnNext.Name = "bttnNext";
            this.bttnNext.OverriddenSize = new System.Drawing.Size(75, 21);
            this.bttnNext.Size = new System.Drawing.Size(75, 21);
            this.bttnNext.TabIndex = 1;
            this.bttnNext.Text = "&Next >";
            this.bttnNext.UseVisualStyleBackColor = true;
            this.bttnNext.Click += new System.EventHandler(this.bttnNext_Click);
            // 
            // bttnCancel
            // 
            this.bttnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnCancel.AutoEllipsis = true;
            this.bttnCancel.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnCancel.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnCancel.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bttnCancel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnCancel.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnCancel.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnCancel.Location = new System.Drawing.Point(409, 6);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new System.Drawing.Size(75, 21);
            this.bttnCancel.Size = new System.Drawing.Size(75, 21);
            this.bttnCancel.TabIndex = 2;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new System.EventHandler(this.bttnCancel_Click);
            // 
            // FmImportWizard
            // 
            this.AcceptButton = this.bttnNext;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(492, 576);
            this.Controls.Add(this.ctrlCustomPanel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(498, 602);
            this.Name = "FmImportWizard";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "inFlow - Import Data";
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
