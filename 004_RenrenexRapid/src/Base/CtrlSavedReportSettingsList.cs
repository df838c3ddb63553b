/*
 * Scrolling container that lists the user's saved report settings as CtrlSavedReportSettings rows
 * and acts as the parent the rows call back into. InitUI rebuilds the rows from listing objects,
 * shows a placeholder label when there are none, and previews the last row added. Delete and
 * LoadReport carry out the rows' clicks, and LoadReport hands the id to the root window to open in
 * the current tab. The enabled state comes from read-only and active flags.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Renrenex.Rapid.Module;
using log4net;
using System.Reflection;
using System.Drawing;

namespace Renrenex.Rapid.Base
{
    public class CtrlSavedReportSettingsList : BaseUserControl, ICustomEnableControl
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private IContainer components;
        private Label lblNoReports;

        /// <summary>
        /// Rows call ShowSample through this, and InitUI does so whenever the list is non-empty, so
        /// it must be set before then.
        /// </summary>
        public CtrlReports ParentCtrlReport { get; set; }

        /// <summary>
        /// Failures are logged and passed to the standard handler. OnReportDeleted is still raised
        /// afterwards, whether or not the delete succeeded.
        /// </summary>
        public void Delete(int savedReportSettingsId)
        {
            try
            {
                GenSavedReportSettings.DeleteSavedReportSettings(savedReportSettingsId);
                
            }
            catch (Exception ex)
            {
                log.Error(ex);
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
            
            SavedReportSettings.OnReportDeleted();
        }

        public void LoadReport(int savedReportSettingsId)
        {
            FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.R_ReportBase, 
                FmNewRootWindow.TabAction.CurrentTab,
                new FmNewRootWindow.ReportParameter(savedReportSettingsId));
            
        }

        private HashList<int, CtrlPrice> ctrlSavedReportSettingsList = new HashList<int, CtrlPrice>();
        private bool _IsInitialized;
        public bool IsInitialized
        {
            get { return _IsInitialized; }
            set { _IsInitialized = value; }
        }

        public CtrlSavedReportSettingsList()
        {
            SuspendLayout();
            InitializeComponent();
            ResumeLayout(false);
        }

        /// <summary>
        /// Clearing Controls also removes the placeholder label, so it is added back only when no
        /// objects were enumerated. Tab indexes start at 1, and the last row created shows its
        /// sample.
        /// </summary>
        public void InitUI(IEnumerable<SavedReportSettingsListingObject> objects)
        {
            Controls.Clear();
            int idx = 0;
            CtrlSavedReportSettings ctrl = null;
            foreach (SavedReportSettingsListingObject lo in objects)
            {
                ctrl = new CtrlSavedReportSettings(this);
                
                ctrl.Initialize(lo);
                ctrl.Dock = DockStyle.Top;
                ctrl.TabIndex = ++idx;
                Controls.Add(ctrl);
            }

            if (idx == 0)
            {
                Controls.Add(lblNoReports);
            }
            else
            {
                ctrl.ShowSample();
            }

            IsInitialized = true;
        }

        /// <summary>
        /// Leaves the control empty, even of the placeholder, and resets IsInitialized so the
        /// caller knows InitUI must run again.
        /// </summary>
        public void ClearUI()
        {
            Controls.Clear();
            IsInitialized = false;
        }

        private void link_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            using (FmPricingScheme fm = new FmPricingScheme())
            {
                fm.ShowDialog(this.ParentForm);
            }
        }

        #region ICustomEnableControl Members

        /// <summary>
        /// Hides the inherited Enabled for callers typed as this class and reports CustomEnabled
        /// instead; the attributes keep it out of the designer and the editor.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never), Browsable(false)]
        public bool Enabled
        {
            get { return CustomEnabled; }
        }

        public void EndEdit()
        {

        }

        private bool _CustomEnabled = true;
        public bool CustomEnabled
        {
            get { return _CustomEnabled; }
        }

        /// <summary>
        /// Enabled only when not read-only and active. The result is applied to this control tree
        /// through UIHelper, passing two empty control arrays.
        /// </summary>
        private void RefreshCustomEnabled()
        {
            bool enabled = !CustomReadOnly && CustomActive;
            _CustomEnabled = enabled;
            UIHelper.SetEnableControls(enabled,
                this,
                new Control[] { },
                new Control[] { });
        }

        private bool _CustomReadOnly = false;
        public bool CustomReadOnly
        {
            get { return _CustomReadOnly; }
            // Each setter recomputes the enabled state at once, so setting the flags in any order
            // leaves a consistent result.
            set
            {
                _CustomReadOnly = value;
                RefreshCustomEnabled();
            }
        }

        private bool _CustomActive = true;
        public bool CustomActive
        {
            get { return _CustomActive; }
            set
            {
                _CustomActive = value;
                RefreshCustomEnabled();
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.lblNoReports = new Label();
            this.SuspendLayout();
            // 
            // lblNoReports
            // 
            this.lblNoReports.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblNoReports.ForeColor = Color.FromArgb(120, 120, 120);
            this.lblNoReports.Location = new Point(10, 0);
            this.lblNoReports.Name = "lblNoReports";
            this.lblNoReports.Size = new Size(219, 153);
            this.lblNoReports.TabIndex = 0;
            this.lblNoReports.Text = "No saved reports.\r\n\r\nTo save your own report:\r\n1) Open up a built-in report.\r\n2) Click the \">More\" link.\r\n3) Click \"Add to My Reports\" button.";
            // 
            // CtrlSavedReportSettingsList
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.lblNoReports);
            this.Name = "CtrlSavedReportSettingsList";
            this.Size = new Size(230, 412);
            this.ResumeLayout(false);
        }
    }
}
