/*
 * Drives the inventory movement report sidebar. On load it creates a fresh parameter object and
 * info object, binds the sidebar controls to the parameters, and fills the group-by and sort-by
 * lists from the info object. Clicking Generate Report validates the parameters, copies the
 * product selection into them, builds and fills the report, and passes it to the parent for
 * display. RefreshReportColumns rebuilds the sort-column lists, and RefreshUIFromSecurityRights
 * calls it before relaying out the controls. Both use param and info, so they depend on OnLoad
 * having run first.
 */
using System;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlReportSidebarInventoryMovement : CtrlReportSidebarBase
    {
        #region Constructor

        public CtrlReportSidebarInventoryMovement()
        {
            InitializeComponent();
        }

        #endregion

        #region Protected Fields

        protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Protected Methods

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            // Each load replaces param and info, so any values bound before this point are
            // dropped.
            param = new ReportInventoryMovementParam();
            info = new ReportInventoryMovementInfo();

            // Set the data sources
            reportParamInventoryMovementBindingSource.DataSource = param;
            // The group-by combo lists items from info.GroupByList, while its selected value is
            // written to GroupBy on param.
            reportParamInventoryMovementGroupByBindingSource.DataSource = info.GroupByList;
            RefreshEntityComboBoxes();

            // All three sort combos are configured here, before RefreshReportColumns fills them
            // from the shared column list.
            ctrlSortBy1.ItemTypeUniqueList = false;     // allow multiple selections
            ctrlSortBy1.ItemType = typeof(Renrenex.Rapid.Base.ReportParamColumn);
            ctrlSortBy2.ItemTypeUniqueList = false;     // allow multiple selections
            ctrlSortBy2.ItemType = typeof(Renrenex.Rapid.Base.ReportParamColumn);
            ctrlSortBy3.ItemTypeUniqueList = false;     // allow multiple selections
            ctrlSortBy3.ItemType = typeof(Renrenex.Rapid.Base.ReportParamColumn);

            RefreshReportColumns();

            // Update all controls in the UI
            reportParamInventoryMovementBindingSource.ResetBindings(false);

            // Setup what items are visible on the controls.
            AdjustUILayout();
        }

        #endregion

        #region Private Helper Methods

        private void RefreshEntityComboBoxes()
        {
            ctrlCategory.RefreshDataSource();
        }

        #endregion

        #region Entity Event Handlers

        /// <summary>
        /// Create a crystal report and display it in the workspace
        /// </summary>
        private void bttnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // Check that the report parameters are correct
                ReportInventoryMovementParam reportParams = param as ReportInventoryMovementParam;
                // Validation runs before loading starts, so invalid parameters only raise the
                // error dialog and return.
                if (!reportParams.IsValid)
                {
                    DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Error in report parameters");
                    return;
                }

                // Check that the data permit switching
                if (!AllowNavigateAway())
                {
                    return;
                }

                // Loading starts before the steps that can throw. A failure after this point is
                // reported through the status bar in the catch block.
                this.ParentReportBase.StartLoadingReport();

                // Set parameter values not synced with control bindings
                reportParams.FilterByProdId = ctrlProducts.SelectedProducts;

                // The report is configured before its data is refreshed.
                ConfigureCrystalReport();
                RefreshDataInReport();

                // The report title is passed through a file-name sanitizer before being handed to
                // the parent.
                this.ParentReportBase.FinishLoadingReport(this.report, StringUtil.SanitizeFileName(param.ReportTitle), true);

            }
            catch (Exception ex)
            {
                log.Error("Error loading report", ex);
                DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Error loading report");
                FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.Error , "Error loading report.");
            }
        }

        #endregion

        #region Public Methods

        public void RefreshUIFromSecurityRights()
        {
            RefreshReportColumns();
            AdjustUILayout();
        }

        public void RefreshReportColumns()
        {
            // The column list is rebuilt first, then the enabled columns are set from param. After
            // that the same list is assigned to all three sort binding sources, and each combo is
            // refreshed.
            info.RefreshOptionFilteredColumnList();
            info.RefreshParamEnabledColumns(param);


            reportParamInventoryMovementColumnsBindingSource.DataSource = info.OptionFilteredColumnList;
            bindingSource1.DataSource = info.OptionFilteredColumnList;
            bindingSource2.DataSource = info.OptionFilteredColumnList;

            ctrlSortBy1.RefreshDataSource(true);
            ctrlSortBy2.RefreshDataSource(true);
            ctrlSortBy3.RefreshDataSource(true);
        }

        #endregion
    }
}
