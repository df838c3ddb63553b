/*
 * Builds the sidebar for the customer order history report: it binds the Display and Filter By
 * controls to a ReportCustomerOrderHistoryParam and, on Generate Report, runs the report from it.
 * OnLoad creates the param and info objects, binds the param, sets up the order status, group-by
 * and sort-column lists, then pushes the param's values into the controls. The click handler
 * validates the param, copies the order status choice into it, and hands off to the base class's
 * report configuration and loading calls.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlReportSidebarCustomerOrderHistory : CtrlReportSidebarBase
    {
        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public CtrlReportSidebarCustomerOrderHistory()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            param = new ReportCustomerOrderHistoryParam();
            info = new ReportCustomerOrderHistoryInfo();

            // Data binding
            reportParamBindingSource.DataSource = param;
            ctrlOrderStatus.EnumDisplayed = EnumSalesOrderStatus.ValidOrderList;
            // Order status is not data-bound, so this preselection stays in the control until
            // Generate Report copies it into the param.
            ctrlOrderStatus.SelectedValues = new List<int>(new int[] { (int)EnumSalesOrderStatus.Enums.Open, (int)EnumSalesOrderStatus.Enums.InProgress, (int)EnumSalesOrderStatus.Enums.FullyShipped, (int)EnumSalesOrderStatus.Enums.Invoiced, (int)EnumSalesOrderStatus.Enums.Paid });

            reportParamGroupByBindingSource.DataSource = info.GroupByList;

            RefreshEntityComboBoxes();

            // Each sort combo is switched to a non-unique ReportParamColumn list before
            // RefreshReportColumns fills it.
            ctrlSortBy1.ItemTypeUniqueList = false;
            ctrlSortBy1.ItemType = typeof(ReportParamColumn);

            ctrlSortBy2.ItemTypeUniqueList = false;
            ctrlSortBy2.ItemType = typeof(ReportParamColumn);

            ctrlSortBy3.ItemTypeUniqueList = false;
            ctrlSortBy3.ItemType = typeof(ReportParamColumn);

            RefreshReportColumns();

            // The bound controls re-read the param here because their data sources were replaced
            // after the designer's bindings were made.
            reportParamBindingSource.ResetBindings(false);
        }

        private void RefreshEntityComboBoxes()
        {
            ctrlCategory.RefreshDataSource();
        }

        #region Event Handlers

        private void bttnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                ReportCustomerOrderHistoryParam report_param = param as ReportCustomerOrderHistoryParam;

                if (!report_param.IsValid)
                {
                    DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error in report parameters");
                    return;
                }

                // Loading starts only after the params are valid and navigation away is allowed;
                // otherwise the current report stays.
                if (!AllowNavigateAway()) return;
                ParentReportBase.StartLoadingReport();
                // The control's selected list is assigned, not copied.
                report_param.FilterByOrderStatus = ctrlOrderStatus.SelectedValues;

                ConfigureCrystalReport();
                RefreshDataInReport();
                ParentReportBase.FinishLoadingReport(report, StringUtil.SanitizeFileName(param.ReportTitle), true);
            }
            catch (Exception ex)
            {
                // Any failure is logged, then reported both in a dialog and on the main window's
                // progress bar.
                log.Error("Error loading report", ex);
                DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Error loading report");
                FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.Error, "Error loading report.");
            }
        }

        #endregion

        public void RefreshReportColumns()
        {
            info.RefreshOptionFilteredColumnList();
            info.RefreshParamEnabledColumns(param);
            reportParamColumnsBindingSource.DataSource = info.OptionFilteredColumnList;
            // Separate binding sources over the same list let each sort combo keep its own current
            // item; one shared BindingSource would move all three together.
            bindingSource1.DataSource = info.OptionFilteredColumnList;
            bindingSource2.DataSource = info.OptionFilteredColumnList;
            ctrlSortBy1.RefreshDataSource(true);
            ctrlSortBy2.RefreshDataSource(true);
            ctrlSortBy3.RefreshDataSource(true);
        }
    }
}
