/*
 * User control that lays out a report screen as a split panel, with a parameter sidebar on the
 * left and a Crystal Reports viewer on the right. ViewReport swaps in a new
 * CtrlGenericReportSidebar for the chosen report, after asking the current sidebar whether leaving
 * is allowed. StartLoadingReport and FinishLoadingReport bracket report generation: they drive the
 * viewer's wait icon and the root window's progress bar, and on success hand over the document.
 * Show and the two collapse handlers move between listing-only, details-only and both-panels
 * states. A sidebar resize handler stretches inputs and shifts buttons by the width change.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;
using CrystalDecisions.Windows.Forms;

using Renrenex.Rapid.Module;
using System.Diagnostics;
using Skybound.VisualTips;
using Skybound.VisualTips.Rendering;

namespace Renrenex.Rapid.Base
{
    public class CtrlReportBase : BaseUserControl, IAllowNavigateAway
    {
        protected static readonly log4net.ILog log
            = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Sidebar placed by the last ViewReport; it stays null until then, which makes
        /// AllowNavigateAway return true.
        /// </summary>
        private CtrlReportSidebarBase _CurrentSidebar;
        private EnumReports.Enum currentReport;
        public enum ShowPanel { ListingOnly, DetailsOnly, ListingAndDetails };
        /// <summary>
        /// Starts at ListingAndDetails, matching the designer layout where neither panel is
        /// collapsed.
        /// </summary>
        ShowPanel nowShowing = ShowPanel.ListingAndDetails;
        private Dictionary<string, DataGridViewColumn> collapsedColumns = new Dictionary<string, DataGridViewColumn>();


        /// <summary>
        /// If designer setup fails, the error is logged and shown in a dialog whose link opens the
        /// troubleshooting page, and then the exception is rethrown so the control is not created.
        /// </summary>
        public CtrlReportBase()
        {
            try
            {
                SuspendLayout();
                InitializeComponent();
                ResumeLayout(false);
            }
            catch (Exception ex)
            {
                log.Error(ex.Message, ex);
                DlgPopupDialogWithLink.ShowDialog(this.ParentForm, PopupDialogType.Error, "&OK", "", "", "Error loading report.", false
                    , "View troubleshooting suggestions (online)", delegate(object sender, EventArgs e)
                {
                    // Any failure to start the link target is swallowed, so clicking the link
                    // cannot raise an exception from inside the dialog.
                    try
                    {
                        Process.Start(UIConstants.PrintTroubleshootingURL);
                    }
                    catch (Exception) { }
                });
                // Balances the SuspendLayout from the try block before rethrowing.
                ResumeLayout(false);

                throw ex;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            SuspendLayout();
            base.OnLoad(e);
            // The Crystal viewer starts hidden; StartLoadingReport hides it again at the start of
            // each run.
            ctrlReportViewer.CrystalReportViewer.Visible = false;
            UILanguage.RegisterAndUpdateAll(this);
            ResumeLayout(false);
        }

        public ShowPanel NowShowing
        {
            get { return nowShowing; }
        }

        /// <summary>
        /// Maps each state to the two collapsed flags, and no state collapses both panels. Asking
        /// for the current state returns early and changes nothing.
        /// </summary>
        public void Show(ShowPanel show)
        {
            if (nowShowing == show) return;

            switch (show)
            {
                case ShowPanel.ListingOnly:
                    ctrlMainSplitPanel.Panel1Collapsed = false;
                    ctrlMainSplitPanel.Panel2Collapsed = true;
                    break;
                case ShowPanel.DetailsOnly:
                    ctrlMainSplitPanel.Panel1Collapsed = true;
                    ctrlMainSplitPanel.Panel2Collapsed = false;
                    break;
                case ShowPanel.ListingAndDetails:
                    ctrlMainSplitPanel.Panel1Collapsed = false;
                    ctrlMainSplitPanel.Panel2Collapsed = false;
                    break;
            }

            nowShowing = show;
        }

        /// <summary>
        /// Toggles the listing side: from both panels it collapses the listing, and from
        /// ListingOnly it brings back both. Being in DetailsOnly here is treated as an application
        /// flow error.
        /// </summary>
        private void bttnCollapseLeft_Click(object sender, EventArgs e)
        {
            if (nowShowing == ShowPanel.ListingOnly)
            {
                Show(ShowPanel.ListingAndDetails);
            }
            else if (nowShowing == ShowPanel.DetailsOnly)
            {
                ApplicationFlowException.ThrowNewApplicationFlowException("Shouldn't be in this showing state.");
            }
            else if (nowShowing == ShowPanel.ListingAndDetails)
            {
                Show(ShowPanel.DetailsOnly);
            }
        }

        /// <summary>
        /// Mirror of the left handler for the details side: both panels go to ListingOnly,
        /// DetailsOnly goes back to both, and ListingOnly raises a flow error.
        /// </summary>
        private void bttnCollapseRight_Click(object sender, EventArgs e)
        {
            if (nowShowing == ShowPanel.ListingOnly)
            {
                ApplicationFlowException.ThrowNewApplicationFlowException("Shouldn't be in this showing state.");
            }
            else if (nowShowing == ShowPanel.DetailsOnly)
            {
                Show(ShowPanel.ListingAndDetails);
            }
            else if (nowShowing == ShowPanel.ListingAndDetails)
            {
                Show(ShowPanel.ListingOnly);
            }
        }

        private int oldPanelWidth = -1;
        private void ctrlSidebarPanel_SizeChanged(object sender, EventArgs e)
        {
            // The diff is the sidebar width change since the last event. For example, going from
            // 250 to 270 gives 20, so text inputs grow by 20 pixels and buttons move 20 pixels
            // right.
            int diff = ctrlMainSplitPanel.Panel1.Width - oldPanelWidth;
            MoveSidebarControls((Control)sender, diff);
            oldPanelWidth = ctrlMainSplitPanel.Panel1.Width;
        }

        /// <summary>
        /// Walks the control tree depth-first. Text boxes, combo boxes, currency inputs and date
        /// inputs get wider, buttons are shifted, and every child is visited whatever its own type.
        /// </summary>
        private void MoveSidebarControls(Control c, int diff)
        {
            if (c is TextBox || c is ComboBox || c is CtrlCurrency || c is CtrlDropdownHostDate)
                c.Width = c.Width + diff;
            else if (c is Button)
            {
                Point loc = c.Location;
                loc.X = loc.X + diff;
                c.Location = loc;
            }
            foreach (Control controlInner in c.Controls)
                MoveSidebarControls(controlInner, diff);
        }

        public CtrlReportViewer ReportViewer
        {
            get { return ctrlReportViewer; }
        }
        /// <summary>
        /// Hides the viewer, refreshes its toolbar, and starts both the wait icon and the root
        /// window's progress bar; FinishLoadingReport is the matching call.
        /// </summary>
        public void StartLoadingReport()
        {
            ctrlReportViewer.CrystalReportViewer.Visible = false;
            ctrlReportViewer.RefreshToolbar();
            ctrlReportViewer.WaitIconStart();
            FmNewRootWindow.Instance.StartProgressBar("Generating Report ...");
        }
        /// <summary>
        /// Only a successful run assigns the document and print name, ends the progress bar with a
        /// success status and queues a usage action for the current report. The wait icon is
        /// stopped either way.
        /// </summary>
        public void FinishLoadingReport(ReportDocument report, string printFileName, bool successful)
        {
            if (successful)
            {
                ctrlReportViewer.ReportDoc = report;
                ctrlReportViewer.PrintFileName = printFileName;
                FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.Success, "Finished generating report.");
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Reports, UsageTracker.Entity.Reports_Report, UsageTracker.Action.Generate, currentReport.ToString());
            }
            ctrlReportViewer.WaitIconEnd();
        }
        /// <summary>
        /// Switching to a different report first asks the current sidebar and returns null if it
        /// refuses; reopening the same report skips that check. A given param is bound into the new
        /// sidebar; otherwise InitAutoSavedReport is called. The viewer's old document is dropped
        /// before the new sidebar replaces Panel1's contents.
        /// </summary>
        public CtrlReportSidebarBase ViewReport(EnumReports.Enum report, IReportParam param)
        {
            if (report != currentReport)
            {
                if (!AllowNavigateAway()) return null;
            }

            IReportInfo info = EnumReports.GetReportInfo(report);
            CtrlGenericReportSidebar sidebar = new CtrlGenericReportSidebar(info);
            sidebar.ParentReportBase = this;
            sidebar.Dock = DockStyle.Fill;

            if (param != null)
                sidebar.RebindParam(param);
            else
                sidebar.InitAutoSavedReport();

            ctrlReportViewer.ReportDoc = null;
            currentReport = report;

            ctrlMainSplitPanel.Panel1.Controls.Clear();
            ctrlMainSplitPanel.Panel1.Controls.Add(sidebar);
            this._CurrentSidebar = sidebar;

            return sidebar;
        }
        /// <summary>
        /// Delegates to the current sidebar, so both ViewReport and outside callers through
        /// IAllowNavigateAway get the sidebar's decision.
        /// </summary>
        public bool AllowNavigateAway()
        {
            if (_CurrentSidebar == null) return true;
            return _CurrentSidebar.AllowNavigateAway();
        }

        private void ctrlReportViewer_Load(object sender, EventArgs e)
        {
        }

        private System.ComponentModel.IContainer components;
        private CtrlStyledSplitContainer ctrlMainSplitPanel;
        private CtrlReportViewer ctrlReportViewer;
        private TooltipBase visualTipProvider1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Panel1 is the fixed panel with a 250-pixel minimum, so resizing the control changes only
        /// the viewer side.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            VisualTip visualTip1 = new VisualTip();
            VisualTip visualTip2 = new VisualTip();
            VisualTip visualTip3 = new VisualTip();
            VisualTipOfficeRenderer visualTipOfficeRenderer1 = new VisualTipOfficeRenderer();
            VisualTip visualTip4 = new VisualTip();
            VisualTip visualTip5 = new VisualTip();
            this.ctrlMainSplitPanel = new CtrlStyledSplitContainer();
            this.visualTipProvider1 = new TooltipBase(this.components);
            this.ctrlReportViewer = new CtrlReportViewer();
            this.ctrlMainSplitPanel.Panel2.SuspendLayout();
            this.ctrlMainSplitPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // ctrlMainSplitPanel
            // 
            this.ctrlMainSplitPanel.BackColor = System.Drawing.Color.DarkGray;
            this.ctrlMainSplitPanel.Dock = DockStyle.Fill;
            this.ctrlMainSplitPanel.FixedPanel = FixedPanel.Panel1;
            this.ctrlMainSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainSplitPanel.Name = "ctrlMainSplitPanel";
            // 
            // ctrlMainSplitPanel.Panel1
            // 
            this.ctrlMainSplitPanel.Panel1.BackColor = System.Drawing.Color.FromArgb(217, 217, 255);
            this.ctrlMainSplitPanel.Panel1.Padding = new Padding(7, 2, 5, 7);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel1, visualTip1);
            this.ctrlMainSplitPanel.Panel1MinSize = 250;
            // 
            // ctrlMainSplitPanel.Panel2
            // 
            this.ctrlMainSplitPanel.Panel2.AutoScroll = true;
            this.ctrlMainSplitPanel.Panel2.AutoScrollMinSize = new System.Drawing.Size(649, 563);
            this.ctrlMainSplitPanel.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlMainSplitPanel.Panel2.Controls.Add(this.ctrlReportViewer);
            this.ctrlMainSplitPanel.Panel2.Padding = new Padding(5, 2, 6, 5);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel2, visualTip2);
            this.ctrlMainSplitPanel.Size = new System.Drawing.Size(1014, 632);
            this.ctrlMainSplitPanel.SplitterDistance = 250;
            this.ctrlMainSplitPanel.SplitterWidth = 2;
            this.ctrlMainSplitPanel.TabIndex = 2;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel, visualTip3);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(217, 217, 255);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(195, 194, 255);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(145, 115, 255);
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = VisualTipShadow.Soft;
            // 
            // ctrlReportViewer
            // 
            this.ctrlReportViewer.BackColor = System.Drawing.Color.Transparent;
            this.ctrlReportViewer.Dock = DockStyle.Fill;
            this.ctrlReportViewer.Location = new System.Drawing.Point(5, 2);
            this.ctrlReportViewer.Name = "ctrlReportViewer";
            this.ctrlReportViewer.PrintFileName = "";
            this.ctrlReportViewer.ReportDoc = null;
            this.ctrlReportViewer.Size = new System.Drawing.Size(751, 625);
            this.ctrlReportViewer.TabIndex = 4;
            this.visualTipProvider1.SetVisualTip(this.ctrlReportViewer, visualTip4);
            this.ctrlReportViewer.Load += new System.EventHandler(this.ctrlReportViewer_Load);
            // 
            // CtrlReportBase
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlMainSplitPanel);
            this.Name = "CtrlReportBase";
            this.Size = new System.Drawing.Size(1014, 632);
            this.visualTipProvider1.SetVisualTip(this, visualTip5);
            this.ctrlMainSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlMainSplitPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
