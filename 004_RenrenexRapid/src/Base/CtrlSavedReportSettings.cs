/*
 * One row of the saved-reports list, showing a saved report's name, its saved date and, when it
 * differs from the name, the built-in report it is based on. Clicking the name or the [X] link
 * passes this row's SavedReportSettingsId to ParentList to load or delete it. Hovering the name
 * asks ParentList.ParentCtrlReport to show a sample preview. Initialize must be called before any
 * of this, because the handlers and the language refresh all read the stored ListingObject.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    public class CtrlSavedReportSettings : BaseUserControl, ICustomTranslate
    {
        private System.ComponentModel.IContainer components;
        private CtrlLinkLabel linkOpenReport;
        private Label lblSavedDate;
        private Label lblUnderlyingReport;
        private LinkLabel linkDelete;

        private CtrlSavedReportSettingsList _ParentList;
        /// <summary>
        /// This will be used to report hovering on/off over this report in the list
        /// </summary>
        public CtrlSavedReportSettingsList ParentList
        {
            get { return _ParentList; }
            set { _ParentList = value; }
        }

        public CtrlSavedReportSettings()
        {
            SuspendLayout();
            InitializeComponent();
            ResumeLayout(false);
        }

        /// <summary>
        /// The list uses this constructor so each row can send its clicks back to it.
        /// </summary>
        public CtrlSavedReportSettings(CtrlSavedReportSettingsList parent)
        {
            SuspendLayout();
            InitializeComponent();
            ParentList = parent;
            ResumeLayout(false);
        }

        private SavedReportSettingsListingObject _ListingObject;
        public SavedReportSettingsListingObject ListingObject
        {
            get { return _ListingObject; }
            set { _ListingObject = value; }
        }

        /// <summary>
        /// Stores the listing object so that UpdateForLanguage can later redraw the same texts in
        /// another language.
        /// </summary>
        public void Initialize(SavedReportSettingsListingObject lo)
        {
            ListingObject = lo;
            UpdateFromListingObject(lo);

        }

        private void UpdateFromListingObject()
        {
            UpdateFromListingObject(ListingObject);
        }

        private void UpdateFromListingObject(SavedReportSettingsListingObject lo)
        {
            linkOpenReport.Text = lo.Name;
            // {1:d} formats the date in the current culture's short date pattern, after a
            // translated "Saved" prefix.
            lblSavedDate.Text = string.Format("{0}: {1:d}", LanguageHelper.GetResource("Saved"),lo.LastModDttm);

            EnumDisplay ed = EnumReports.GetEnumDisplayFromName(lo.ReportType);
            // The underlying report's name is left blank when the type is unknown or its display
            // text equals the saved name. For example, a report named "Weekly" whose type displays
            // as "Sales Summary" shows "(Sales Summary)".
            if (ed == null || ed.DisplayText == lo.Name)
            {
                lblUnderlyingReport.Text = "";
            }
            else
            {
                lblUnderlyingReport.Text = string.Format("({0})", ed.DisplayText);
            }
        }

        private void linkDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // These handlers do nothing when no parent list is attached; otherwise they require
            // ListingObject to have been set.
            if (ParentList == null) return;
            ParentList.Delete(_ListingObject.SavedReportSettingsId);
        }

        private void linkOpenReport_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (ParentList == null) return;
            ParentList.LoadReport(_ListingObject.SavedReportSettingsId);
        }

        private void linkOpenReport_MouseEnter(object sender, EventArgs e)
        {
            ShowSample();
        }

        public void ShowSample()
        {
            // An unknown report type shows no sample. ParentList and its ParentCtrlReport must
            // be set.
            EnumDisplay ed = EnumReports.GetEnumDisplayFromName(ListingObject.ReportType);
            if (ed == null) return;
            int reportType = ed.Value;
            string desc = ListingObject.Description;
            // An empty saved description falls back to the long description of the built-in report
            // type.
            if (string.IsNullOrEmpty(desc))
            {
                desc = EnumReports.GetLongDescription(reportType);
            }

            ParentList.ParentCtrlReport.ShowSample(ListingObject.Name,desc,CtrlReports.GetImage(reportType),linkOpenReport);
        }

        private void linkOpenReport_MouseLeave(object sender, EventArgs e)
        {
        }

        #region ICustomTranslate Members

        /// <summary>
        /// Redraws the texts from the stored listing object through the translated resources, and
        /// always reports success.
        /// </summary>
        public bool UpdateForLanguage()
        {
            UpdateFromListingObject();
            return true;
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

        /// <summary>
        /// Fixed 223x62 layout with no autoscaling: the name link at the top, the underlying report
        /// at Y 20, the saved date at Y 38, and the [X] delete link at the right.
        /// </summary>
        private void InitializeComponent()
        {
            this.linkOpenReport = new CtrlLinkLabel();
            this.lblSavedDate = new Label();
            this.lblUnderlyingReport = new Label();
            this.linkDelete = new LinkLabel();
            this.SuspendLayout();
            // 
            // linkOpenReport
            // 
            this.linkOpenReport.ActiveLinkColor = Color.FromArgb(120, 120, 120);
            this.linkOpenReport.DisabledLinkColor = Color.FromArgb(120, 120, 120);
            this.linkOpenReport.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkOpenReport.ForeColor = Color.FromArgb(120, 120, 120);
            this.linkOpenReport.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkOpenReport.LinkColor = Color.FromArgb(120, 120, 120);
            this.linkOpenReport.Location = new Point(15, 0);
            this.linkOpenReport.Name = "linkOpenReport";
            this.linkOpenReport.Size = new Size(198, 16);
            this.linkOpenReport.TabIndex = 0;
            this.linkOpenReport.TabStop = true;
            this.linkOpenReport.Text = "Name of My Saved Report";
            this.linkOpenReport.VisitedLinkColor = Color.FromArgb(120, 120, 120);
            this.linkOpenReport.MouseLeave += new EventHandler(this.linkOpenReport_MouseLeave);
            this.linkOpenReport.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkOpenReport_LinkClicked);
            this.linkOpenReport.MouseEnter += new EventHandler(this.linkOpenReport_MouseEnter);
            // 
            // lblSavedDate
            // 
            this.lblSavedDate.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblSavedDate.ForeColor = Color.FromArgb(130, 130, 130);
            this.lblSavedDate.Location = new Point(28, 38);
            this.lblSavedDate.Name = "lblSavedDate";
            this.lblSavedDate.Size = new Size(179, 14);
            this.lblSavedDate.TabIndex = 1;
            this.lblSavedDate.Text = "Saved:  July 24, 1981";
            // 
            // lblUnderlyingReport
            // 
            this.lblUnderlyingReport.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.lblUnderlyingReport.ForeColor = Color.FromArgb(130, 130, 130);
            this.lblUnderlyingReport.Location = new Point(28, 20);
            this.lblUnderlyingReport.Name = "lblUnderlyingReport";
            this.lblUnderlyingReport.Size = new Size(167, 14);
            this.lblUnderlyingReport.TabIndex = 2;
            this.lblUnderlyingReport.Text = "(Name of underlying report)";
            // 
            // linkDelete
            // 
            this.linkDelete.ActiveLinkColor = Color.FromArgb(120, 120, 120);
            this.linkDelete.AutoSize = true;
            this.linkDelete.DisabledLinkColor = Color.FromArgb(120, 120, 120);
            this.linkDelete.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.linkDelete.ForeColor = Color.FromArgb(120, 120, 120);
            this.linkDelete.LinkBehavior = LinkBehavior.NeverUnderline;
            this.linkDelete.LinkColor = Color.FromArgb(120, 120, 120);
            this.linkDelete.Location = new Point(193, 16);
            this.linkDelete.Name = "linkDelete";
            this.linkDelete.Size = new Size(20, 15);
            this.linkDelete.TabIndex = 3;
            this.linkDelete.TabStop = true;
            this.linkDelete.Text = "[X]";
            this.linkDelete.VisitedLinkColor = Color.FromArgb(120, 120, 120);
            this.linkDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkDelete_LinkClicked);
            // 
            // CtrlSavedReportSettings
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.linkDelete);
            this.Controls.Add(this.lblUnderlyingReport);
            this.Controls.Add(this.lblSavedDate);
            this.Controls.Add(this.linkOpenReport);
            this.Name = "CtrlSavedReportSettings";
            this.Size = new Size(223, 62);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }

}
