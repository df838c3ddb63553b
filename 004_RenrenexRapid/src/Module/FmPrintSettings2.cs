/*
 * A print-settings window, kept as one shared instance, that shows three page controls one at a
 * time from a sidebar and edits the shared Company, CompanyPreferences and ReportCustomization
 * objects. The constructor builds the layout and pages and registers the form with the edition and
 * security managers, which call back into it to refresh the Express-edition state. Save prompts
 * for email registration when needed, blocks the Express edition, saves dirty custom documents,
 * then runs RebindUI to save clones of the three objects and copy the results back. Any close runs
 * Cancel on all three objects, including the close that follows a successful save.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Pabo.MozBar;
using System.Drawing;
using Csla;

namespace Renrenex.Rapid.Module
{
    public class FmPrintSettings2 : FormWithFormClicked, ISecuredControl, IControlByEdition
    {
        #region class members

        /// <summary>
        /// One value per page; ChangePage maps each value to its page control and its sidebar item.
        /// </summary>
        public enum Pages
        {
            General = 0,
            Templates,
            Custom
        }

        /// <summary>
        /// Backing field for Instance; it is replaced once the form it holds has been disposed.
        /// </summary>
        static FmPrintSettings2 instance = null;

        CtrlPrintSettingGeneral ctrlGeneral = null;
        CtrlPrintSettingTemplates ctrlTemplates = null;
        CtrlPrintSettingCustom ctrlCustom = null;

        /// <summary>
        /// Shared instances taken in Init. ctrlGeneral binds to all three and ctrlTemplates only to
        /// the preferences; RebindUI and Cancel work on these same references.
        /// </summary>
        Company _Company = null;
        CompanyPreferences _CompanyPreferences = null;
        ReportCustomization _ReportCustomization = null;

        private System.ComponentModel.IContainer components = null;
        private CtrlStyledSplitContainer ctrlMainSplitPanel;
        private MozPane ctrlMozPanel;
        private MozItem ctrlSidebarGeneral;
        private MozItem ctrlSidebarTemplates;
        private MozItem ctrlSidebarCustom;
        private ImageList imageList1;
        private CtrlStyledSplitContainer ctrlMainBttnSplitPanel;
        private CtrlStyledButton bttnCancel;
        private CtrlStyledButton bttnSave;
        private LinkLabel lnkUpgrade;
        private Label lblEditionNote;

        #endregion

        #region constructor

        /// <summary>
        /// InitializeComponent must run before Init, because Init adds the pages into
        /// ctrlMainBttnSplitPanel.Panel1. The manager registrations let edition and security
        /// changes reach RefreshUIFromEdition and RefreshUIFromSecurityRights later.
        /// </summary>
        public FmPrintSettings2()
        {
            this.SuspendLayout();

            //initialize component
            InitializeComponent();

            //class members
            Init();

            //register to receive notification of edition change
            EditionControlsManager.Instance.RegisterEditionControls(this);

            //register to receive notification of security right change
            SecurityManager.Instance.RegisterSecuredControls(this);

            //update states
            UpdateEnableControls();

            this.ResumeLayout(false);
        }

        /// <summary>
        /// On every load, the form's controls are registered with UILanguage and the
        /// edition-dependent button state is applied again.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.SuspendLayout();

            //begin edit
            BeginEditAll();

            //register controls
            UILanguage.RegisterAndUpdateAll(this);

            //update states
            RefreshUIFromSecurityRights();

            this.ResumeLayout(false);
        }
        #endregion

        #region public properties

        /// <summary>
        /// A disposed form cannot be shown again, so a fresh form is built when there is none yet
        /// or the cached one is disposed.
        /// </summary>
        public static FmPrintSettings2 Instance
        {
            get
            {
                if ((instance == null) || instance.IsDisposed)
                {
                    instance = new FmPrintSettings2();
                }
                return instance;
            }
        }

        #endregion

        #region private methods

        private void BeginEditAll()
        {
        }

        #endregion

        #region others

        /// <summary>
        /// Each page is docked to fill Panel1 and starts hidden, so no page is visible until
        /// ChangePage picks one. ctrlCustom is given none of the three business objects.
        /// </summary>
        private void Init()
        {
            this._Company = Company.Instance;
            this._CompanyPreferences = CompanyPreferences.Instance;
            this._ReportCustomization = ReportCustomization.Instance;

            //general
            ctrlGeneral = new CtrlPrintSettingGeneral();
            ctrlGeneral.Dock = DockStyle.Fill;
            ctrlGeneral.Company = this._Company;
            ctrlGeneral.CompanyPreferences = this._CompanyPreferences;
            ctrlGeneral.ReportCustomization = this._ReportCustomization;
            ctrlGeneral.Visible = false;
            this.ctrlMainBttnSplitPanel.Panel1.Controls.Add(ctrlGeneral);

            //templates
            ctrlTemplates = new CtrlPrintSettingTemplates();
            ctrlTemplates.Dock = DockStyle.Fill;
            ctrlTemplates.CompanyPreferences = this._CompanyPreferences;
            ctrlTemplates.Visible = false;
            this.ctrlMainBttnSplitPanel.Panel1.Controls.Add(ctrlTemplates);

            //custom
            ctrlCustom = new CtrlPrintSettingCustom();
            ctrlCustom.Dock = DockStyle.Fill;
            ctrlCustom.Visible = false;
            this.ctrlMainBttnSplitPanel.Panel1.Controls.Add(ctrlCustom);
        }

        /// <summary>
        /// Hides all three pages, shows the chosen one and selects its sidebar item, then returns
        /// the shown page. A value outside the three enum members leaves c null, and setting
        /// c.Visible then throws NullReferenceException.
        /// </summary>
        public Control ChangePage(Pages p)
        {
            Cursor.Current = Cursors.WaitCursor;

            // Layout is suspended so that hiding and showing the pages costs a single layout pass.
            this.SuspendLayout();

            ctrlGeneral.Visible = false;
            ctrlTemplates.Visible = false;
            ctrlCustom.Visible = false;

            Control c = null;
            switch (p)
            {
                case Pages.General:
                    c = ctrlGeneral;
                    ctrlSidebarGeneral.SelectItem();
                    break;
                case Pages.Templates:
                    c = ctrlTemplates;
                    ctrlSidebarTemplates.SelectItem();
                    break;
                case Pages.Custom:
                    c = ctrlCustom;
                    ctrlSidebarCustom.SelectItem();
                    break;
            }

            c.Visible = true;

            this.ResumeLayout(false);

            Cursor.Current = Cursors.Default;

            return c;
        }

        #endregion

        #region IControlByEdition Members

        /// <summary>
        /// Explicit interface implementation, so the edition manager can check whether this form is
        /// disposed; it reports base.IsDisposed.
        /// </summary>
        bool IControlByEdition.IsDisposed
        {
            get
            {
                return base.IsDisposed;
            }
        }

        public void RefreshUIFromEdition()
        {
            UpdateEnableControls();
        }

        #endregion

        #region ISecuredControl Members

        bool ISecuredControl.IsDisposed
        {
            get
            {
                return base.IsDisposed;
            }
        }

        public void RefreshUIFromSecurityRights()
        {
            UpdateEnableControls();
        }

        #endregion

        #region sub update logic

        /// <summary>
        /// The Express edition gets the "No" cursor on Save and shows the edition note and upgrade
        /// link; other editions get the default cursor with both hidden. Save stays enabled, and
        /// bttnSave_Click rejects Express itself.
        /// </summary>
        private void UpdateEnableControls()
        {
            if (CurrentSession.EditionCurrent == EnumEdition.Enums.ET_Express)
            {
                this.bttnSave.Cursor = Cursors.No;
            }
            else
            {
                this.bttnSave.Cursor = Cursors.Default;
            }

            this.lblEditionNote.Visible = CurrentSession.EditionCurrent == EnumEdition.Enums.ET_Express;
            this.lnkUpgrade.Visible = CurrentSession.EditionCurrent == EnumEdition.Enums.ET_Express;
        }

        #endregion
         
        #region control click handler

        private void ctrlSidebarGeneral_Click(object sender, EventArgs e)
        {
            ChangePage(Pages.General);
        }

        private void ctrlSidebarTemplates_Click(object sender, EventArgs e)
        {
            ChangePage(Pages.Templates);
        }

        private void ctrlSidebarCustom_Click(object sender, EventArgs e)
        {
            ChangePage(Pages.Custom);
        }

        private void bttnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Runs on every close, whether from Cancel, Save &amp; Close or the window frame, so edits
        /// still pending on the three objects are cancelled.
        /// </summary>
        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            base.OnClosing(e);
            this.Cancel();
        }

        private void Cancel()
        {
            this._Company.CancelEdit();
            this._CompanyPreferences.CancelEdit();
            this._ReportCustomization.CancelEdit();
        }

        /// <summary>
        /// With saveObject true it saves the three objects; otherwise it cancels their edits. It
        /// returns true on success; an exception goes to StandardExceptionHandler and leaves the
        /// result false. Pushing pending control edits into the objects first ensures that values
        /// still being typed are included.
        /// </summary>
        bool RebindUI(bool saveObject, bool rebind)
        {
            bool result = false;

            BaseCtrlForm.EndEditToDatabinding(this);

            // List-changed events are switched off so the bindings don't refresh while the objects
            // are being replaced; the finally block switches them back on.
            ctrlGeneral.companyBindingSource.RaiseListChangedEvents = false;
            ctrlGeneral.companyPreferencesBindingSource.RaiseListChangedEvents = false;
            ctrlGeneral.reportCustomizationBindingSource.RaiseListChangedEvents = false;

            lock (_Company)
            lock (_CompanyPreferences)
            lock (_ReportCustomization)
            {
                try
                {
                    if (saveObject)
                    {
                        // The clones are saved, not the live objects. ApplyEdit commits each
                        // clone's edit levels before Save, and Save returns a new object.
                        // UpdateFromCopy then brings the saved state into the live instances, so
                        // the bindings keep pointing at the same objects.
                        Company oldCompany = _Company.Clone();
                        CompanyPreferences oldCompanyPreferences = _CompanyPreferences.Clone();
                        ReportCustomization oldReportCustomization = _ReportCustomization.Clone();

                        oldCompany.ApplyEdit();
                        oldCompanyPreferences.ApplyEdit();
                        oldReportCustomization.ApplyEdit();

                        // Saves run in the order company, preferences, customization. If one
                        // throws, the saves before it have already run, the live objects are not
                        // updated, and the result stays false.
                        oldCompany = oldCompany.Save();
                        oldCompanyPreferences = oldCompanyPreferences.Save();
                        oldReportCustomization = oldReportCustomization.Save();

                        _Company.UpdateFromCopy(oldCompany);
                        _Company.ApplyEdit();

                        _CompanyPreferences.UpdateFromCopy(oldCompanyPreferences);
                        _CompanyPreferences.ApplyEdit();

                        _ReportCustomization.UpdateFromCopy(oldReportCustomization);
                        _ReportCustomization.ApplyEdit();

                        // After the copy-back, the live objects and the company logo are marked
                        // clean so they no longer count as changed.
                        _Company.MarkAsClean();
                        if (_Company.CompanyLogo != null) _Company.CompanyLogo.MarkAsClean();
                        _CompanyPreferences.MarkAsClean();
                        _ReportCustomization.MarkAsClean();

                        // Template options are saved and the template cache is rebuilt only on the
                        // save path, after the three objects have been saved.
                        ctrlTemplates.SaveCurrentOptions();
                        DocTemplateOptionsCacheListManager.Instance.UpdateCache();
                        result = true;
                    }
                    else
                    {
                        _Company.CancelEdit();
                        _CompanyPreferences.CancelEdit();
                        _ReportCustomization.CancelEdit();
                        result = true;
                    }
                }
                catch (Exception ex)
                {
                    StandardExceptionHandler.PublicInstance.HandleException(ex);
                }
                finally
                {
                    // Editing restarts only when rebind is requested and the save or cancel
                    // worked. For example, bttnSave_Click passes rebind false: on success nothing
                    // is reset and the form closes; on failure the bindings are reset so the
                    // controls show the objects' current values.
                    if (rebind)
                    {
                        if (result)
                        {
                            BeginEditAll();
                        }
                    }

                    ctrlGeneral.companyBindingSource.RaiseListChangedEvents = true;
                    ctrlGeneral.companyPreferencesBindingSource.RaiseListChangedEvents = true;
                    ctrlGeneral.reportCustomizationBindingSource.RaiseListChangedEvents = true;

                    if (rebind || (!result))
                    {
                        ctrlGeneral.companyBindingSource.ResetBindings(false);
                        ctrlGeneral.companyPreferencesBindingSource.ResetBindings(false);
                        ctrlGeneral.reportCustomizationBindingSource.ResetBindings(false);
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Order matters: the registration prompt, then the Express check, then custom documents,
        /// then RebindUI. If the custom document fails to save, the handler returns before the
        /// three objects are touched.
        /// </summary>
        private void bttnSave_Click(object sender, EventArgs e)
        {
            #region Registration Prompt

            // The prompt is shown only when the company email differs from both the last stored
            // email and the registration email and the skip flag is not set. In the Express
            // edition it still appears before the save is refused.
            if (_Company.Email != CompanyAttributeStore.Instance.Get("company.last.email") &&
              !CompanyAttributeStore.Instance.GetBoolWithDefault("company.registration.skip", false) &&
              _Company.Email != inFlowRegistration.Instance.Email)
            {
                using (DlgRegisterEmail dlg = new DlgRegisterEmail())
                {
                    dlg.ShowRegisterEmail(this.ParentForm, _Company.Name, _Company.Email);
                }
            }
            #endregion

            if (CurrentSession.EditionCurrent == EnumEdition.Enums.ET_Express)
            {
                FmNewRootWindow.Instance.HandleFeatureUnavailable();
                return;
            }

            if (ctrlCustom.IsDirty())
            {
                BaseUserControl.SaveStatus ss = ctrlCustom.SaveRecord();
                if (ss != BaseUserControl.SaveStatus.SS_Success) return;

                // The custom document cache is rebuilt after a successful custom save so it
                // reflects the new record.
                CustomDocumentCacheListManager.Instance.ForceInitializeCache();
            }

            // On success, the option-controlled UI is refreshed and the form closes; that close
            // runs Cancel through OnClosing.
            if (RebindUI(true, false))
            {
                OptionControlsManager.Instance.RefreshAllUIFromOptionControlsRights();

                this.Close();
            }
        }

        #endregion

        /// <summary>
        /// The upgrade link hands off to the root window's upgrade-edition action.
        /// </summary>
        private void lnkUpgrade_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.ST_UpgradeEdition);
        }

        #region Windows Form Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the sidebar sits in the fixed Panel1 of the main split, and its Panel2
        /// holds a horizontal split whose Panel1 receives the pages while its fixed Panel2 holds
        /// the buttons, note and link. Sidebar image indices 0, 1 and 2 match the General,
        /// Templates and Custom items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FmPrintSettings2));
            this.ctrlMainSplitPanel = new CtrlStyledSplitContainer();
            this.ctrlMozPanel = new MozPane();
            this.imageList1 = new ImageList(this.components);
            this.ctrlSidebarGeneral = new MozItem();
            this.ctrlSidebarTemplates = new MozItem();
            this.ctrlSidebarCustom = new MozItem();
            this.ctrlMainBttnSplitPanel = new CtrlStyledSplitContainer();
            this.bttnCancel = new CtrlStyledButton();
            this.bttnSave = new CtrlStyledButton();
            this.lnkUpgrade = new LinkLabel();
            this.lblEditionNote = new Label();
            this.ctrlMainSplitPanel.Panel1.SuspendLayout();
            this.ctrlMainSplitPanel.Panel2.SuspendLayout();
            this.ctrlMainSplitPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMozPanel)).BeginInit();
            this.ctrlMozPanel.SuspendLayout();
            this.ctrlMainBttnSplitPanel.Panel2.SuspendLayout();
            this.ctrlMainBttnSplitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlMainSplitPanel
            // 
            this.ctrlMainSplitPanel.BackColor = Color.FromArgb(148, 148, 148);
            this.ctrlMainSplitPanel.Dock = DockStyle.Fill;
            this.ctrlMainSplitPanel.FixedPanel = FixedPanel.Panel1;
            this.ctrlMainSplitPanel.IsSplitterFixed = true;
            this.ctrlMainSplitPanel.Location = new Point(0, 0);
            this.ctrlMainSplitPanel.Name = "ctrlMainSplitPanel";
            this.ctrlMainSplitPanel.Panel1.BackColor = Color.FromArgb(185, 185, 185);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlMozPanel);
            this.ctrlMainSplitPanel.Panel1.Padding = new Padding(0, 4, 0, 0);
            this.ctrlMainSplitPanel.Panel1MinSize = 117;
            this.ctrlMainSplitPanel.Panel2.BackColor = Color.FromArgb(250, 250, 250);
            this.ctrlMainSplitPanel.Panel2.Controls.Add(this.ctrlMainBttnSplitPanel);
            this.ctrlMainSplitPanel.Panel2.Padding = new Padding(4);
            this.ctrlMainSplitPanel.Size = new Size(1006, 700);
            this.ctrlMainSplitPanel.SplitterDistance = 119;
            this.ctrlMainSplitPanel.SplitterWidth = 2;
            this.ctrlMainSplitPanel.TabIndex = 0;
            // 
            // ctrlMozPanel
            // 
            this.ctrlMozPanel.BackColor = Color.Transparent;
            this.ctrlMozPanel.BorderColor = Color.FromArgb(136, 136, 136);
            this.ctrlMozPanel.BorderStyle = ButtonBorderStyle.None;
            this.ctrlMozPanel.Dock = DockStyle.Fill;
            this.ctrlMozPanel.Font = new Font("Tahoma", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.ctrlMozPanel.ImageList = this.imageList1;
            this.ctrlMozPanel.ItemBorderStyles.Focus = ButtonBorderStyle.None;
            this.ctrlMozPanel.ItemBorderStyles.Selected = ButtonBorderStyle.None;
            this.ctrlMozPanel.ItemColors.Background = Color.Transparent;
            this.ctrlMozPanel.ItemColors.Border = Color.Transparent;
            this.ctrlMozPanel.ItemColors.Divider = Color.Transparent;
            this.ctrlMozPanel.ItemColors.FocusBackground = Color.Transparent;
            this.ctrlMozPanel.ItemColors.FocusBorder = Color.Transparent;
            this.ctrlMozPanel.ItemColors.FocusText = Color.FromArgb(90, 90, 90);
            this.ctrlMozPanel.ItemColors.SelectedBackground = Color.FromArgb(229, 229, 229);
            this.ctrlMozPanel.ItemColors.SelectedBorder = Color.FromArgb(229, 229, 229);
            this.ctrlMozPanel.ItemColors.SelectedText = Color.FromArgb(90, 90, 90);
            this.ctrlMozPanel.ItemColors.Text = Color.FromArgb(90, 90, 90);
            this.ctrlMozPanel.Items.AddRange(new MozItem[] {
            this.ctrlSidebarGeneral,
            this.ctrlSidebarTemplates,
            this.ctrlSidebarCustom});
            this.ctrlMozPanel.Location = new Point(0, 4);
            this.ctrlMozPanel.Name = "ctrlMozPanel";
            this.ctrlMozPanel.Size = new Size(119, 696);
            this.ctrlMozPanel.TabIndex = 4;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "PrintSettings_general.png");
            this.imageList1.Images.SetKeyName(1, "PrintSettings_templates2.png");
            this.imageList1.Images.SetKeyName(2, "PrintSettings_customdocs.png");
            // 
            // ctrlSidebarGeneral
            // 
            this.ctrlSidebarGeneral.Cursor = Cursors.Hand;
            this.ctrlSidebarGeneral.Images.Focus = 0;
            this.ctrlSidebarGeneral.Images.FocusImage = ((Image)(resources.GetObject("resource.FocusImage")));
            this.ctrlSidebarGeneral.Images.Normal = 0;
            this.ctrlSidebarGeneral.Images.NormalImage = ((Image)(resources.GetObject("resource.NormalImage")));
            this.ctrlSidebarGeneral.Images.Selected = 0;
            this.ctrlSidebarGeneral.Images.SelectedImage = ((Image)(resources.GetObject("resource.SelectedImage")));
            this.ctrlSidebarGeneral.Location = new Point(2, 2);
            this.ctrlSidebarGeneral.Name = "ctrlSidebarGeneral";
            this.ctrlSidebarGeneral.Size = new Size(115, 63);
            this.ctrlSidebarGeneral.TabIndex = 0;
            this.ctrlSidebarGeneral.Text = "General";
            this.ctrlSidebarGeneral.Click += new EventHandler(this.ctrlSidebarGeneral_Click);
            // 
            // ctrlSidebarTemplates
            // 
            this.ctrlSidebarTemplates.Cursor = Cursors.Hand;
            this.ctrlSidebarTemplates.Images.Focus = 1;
            this.ctrlSidebarTemplates.Images.FocusImage = ((Image)(resources.GetObject("resource.FocusImage1")));
            this.ctrlSidebarTemplates.Images.Normal = 1;
            this.ctrlSidebarTemplates.Images.NormalImage = ((Image)(resources.GetObject("resource.NormalImage1")));
            this.ctrlSidebarTemplates.Images.Selected = 1;
            this.ctrlSidebarTemplates.Images.SelectedImage = ((Image)(resources.GetObject("resource.SelectedImage1")));
            this.ctrlSidebarTemplates.Location = new Point(2, 67);
            this.ctrlSidebarTemplates.Name = "ctrlSidebarTemplates";
            this.ctrlSidebarTemplates.Size = new Size(115, 63);
            this.ctrlSidebarTemplates.TabIndex = 1;
            this.ctrlSidebarTemplates.Text = "Templates";
            this.ctrlSidebarTemplates.Click += new EventHandler(this.ctrlSidebarTemplates_Click);
            // 
            // ctrlSidebarCustom
            // 
            this.ctrlSidebarCustom.Cursor = Cursors.Hand;
            this.ctrlSidebarCustom.Images.Focus = 2;
            this.ctrlSidebarCustom.Images.FocusImage = ((Image)(resources.GetObject("resource.FocusImage2")));
            this.ctrlSidebarCustom.Images.Normal = 2;
            this.ctrlSidebarCustom.Images.NormalImage = ((Image)(resources.GetObject("resource.NormalImage2")));
            this.ctrlSidebarCustom.Images.Selected = 2;
            this.ctrlSidebarCustom.Images.SelectedImage = ((Image)(resources.GetObject("resource.SelectedImage2")));
            this.ctrlSidebarCustom.Location = new Point(2, 132);
            this.ctrlSidebarCustom.Name = "ctrlSidebarCustom";
            this.ctrlSidebarCustom.Size = new Size(115, 63);
            this.ctrlSidebarCustom.TabIndex = 2;
            this.ctrlSidebarCustom.Text = "Custom Docs";
            this.ctrlSidebarCustom.Click += new EventHandler(this.ctrlSidebarCustom_Click);
            // 
            // ctrlMainBttnSplitPanel
            // 
            this.ctrlMainBttnSplitPanel.Dock = DockStyle.Fill;
            this.ctrlMainBttnSplitPanel.FixedPanel = FixedPanel.Panel2;
            this.ctrlMainBttnSplitPanel.IsSplitterFixed = true;
            this.ctrlMainBttnSplitPanel.Location = new Point(4, 4);
            this.ctrlMainBttnSplitPanel.Name = "ctrlMainBttnSplitPanel";
            this.ctrlMainBttnSplitPanel.Orientation = Orientation.Horizontal;
            this.ctrlMainBttnSplitPanel.Panel2.Controls.Add(this.lnkUpgrade);
            this.ctrlMainBttnSplitPanel.Panel2.Controls.Add(this.bttnCancel);
            this.ctrlMainBttnSplitPanel.Panel2.Controls.Add(this.lblEditionNote);
            this.ctrlMainBttnSplitPanel.Panel2.Controls.Add(this.bttnSave);
            this.ctrlMainBttnSplitPanel.Panel2MinSize = 30;
            this.ctrlMainBttnSplitPanel.Size = new Size(877, 692);
            this.ctrlMainBttnSplitPanel.SplitterDistance = 661;
            this.ctrlMainBttnSplitPanel.SplitterWidth = 1;
            this.ctrlMainBttnSplitPanel.TabIndex = 1;
            // 
            // bttnCancel
            // 
            this.bttnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bttnCancel.BackColor = Color.FromArgb(245, 245, 245);
            this.bttnCancel.BackColor2 = Color.FromArgb(225, 225, 225);
            this.bttnCancel.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnCancel.BorderColor = Color.FromArgb(200, 200, 200);
            this.bttnCancel.DialogResult = DialogResult.Cancel;
            this.bttnCancel.FlatStyle = FlatStyle.Flat;
            this.bttnCancel.Font = new Font("Arial", 9F);
            this.bttnCancel.ForeColor = Color.FromArgb(90, 90, 90);
            this.bttnCancel.Location = new Point(773, 4);
            this.bttnCancel.Name = "bttnCancel";
            this.bttnCancel.OverriddenSize = new Size(100, 21);
            this.bttnCancel.Size = new Size(100, 21);
            this.bttnCancel.TabIndex = 1;
            this.bttnCancel.Text = "&Cancel";
            this.bttnCancel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bttnCancel.UseVisualStyleBackColor = true;
            this.bttnCancel.Click += new EventHandler(this.bttnCancel_Click);
            // 
            // bttnSave
            // 
            this.bttnSave.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.bttnSave.BackColor = Color.FromArgb(245, 245, 245);
            this.bttnSave.BackColor2 = Color.FromArgb(225, 225, 225);
            this.bttnSave.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnSave.BorderColor = Color.FromArgb(200, 200, 200);
            this.bttnSave.FlatStyle = FlatStyle.Flat;
            this.bttnSave.Font = new Font("Arial", 9F);
            this.bttnSave.ForeColor = Color.FromArgb(90, 90, 90);
            this.bttnSave.Location = new Point(667, 4);
            this.bttnSave.Name = "bttnSave";
            this.bttnSave.OverriddenSize = new Size(100, 21);
            this.bttnSave.Size = new Size(100, 21);
            this.bttnSave.TabIndex = 0;
            this.bttnSave.Text = "&Save && Close";
            this.bttnSave.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.bttnSave.UseVisualStyleBackColor = true;
            this.bttnSave.Click += new EventHandler(this.bttnSave_Click);
            // 
            // lnkUpgrade
            // 
            this.lnkUpgrade.ActiveLinkColor = Color.FromArgb(166, 166, 166);
            this.lnkUpgrade.DisabledLinkColor = Color.FromArgb(166, 166, 166);
            this.lnkUpgrade.Font = new Font("Arial", 8.25F);
            this.lnkUpgrade.ForeColor = Color.FromArgb(166, 166, 166);
            this.lnkUpgrade.LinkColor = Color.FromArgb(166, 166, 166);
            this.lnkUpgrade.Location = new Point(583, 8);
            this.lnkUpgrade.Name = "lnkUpgrade";
            this.lnkUpgrade.Size = new Size(76, 14);
            this.lnkUpgrade.TabIndex = 398;
            this.lnkUpgrade.TabStop = true;
            this.lnkUpgrade.Text = "Upgrade Now!";
            this.lnkUpgrade.VisitedLinkColor = Color.FromArgb(166, 166, 166);
            this.lnkUpgrade.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lnkUpgrade_LinkClicked);
            // 
            // lblEditionNote
            // 
            this.lblEditionNote.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblEditionNote.ForeColor = Color.FromArgb(166, 166, 166);
            this.lblEditionNote.Location = new Point(166, 8);
            this.lblEditionNote.Name = "lblEditionNote";
            this.lblEditionNote.Size = new Size(414, 14);
            this.lblEditionNote.TabIndex = 397;
            this.lblEditionNote.Text = "Only the Regular and Premium Editions of inFlow can change Print Settings";
            this.lblEditionNote.TextAlign = ContentAlignment.TopRight;
            // 
            // FmPrintSettings2
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1006, 700);
            this.Controls.Add(this.ctrlMainSplitPanel);
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new Size(1022, 736);
            this.Name = "FmPrintSettings2";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "inFlow - Print Settings";
            this.ctrlMainSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlMainSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlMainSplitPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMozPanel)).EndInit();
            this.ctrlMozPanel.ResumeLayout(false);
            this.ctrlMainBttnSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlMainBttnSplitPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
