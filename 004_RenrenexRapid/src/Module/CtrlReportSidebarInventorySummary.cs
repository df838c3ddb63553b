/*
 * Drives the inventory summary report sidebar. OnLoad creates the report's parameter and info
 * objects, points the designer's binding sources at them, and registers the control with the
 * security manager. The Generate Report button validates those parameters, copies the chosen
 * products into them, then configures, fills and hands the report to the parent report view. When
 * security rights change, the sort column lists are rebuilt from the info object and the layout is
 * adjusted again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using log4net;

using Renrenex.Rapid.Base;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Control with UI for inventory summary report.
	/// </summary>
	public partial class CtrlReportSidebarInventorySummary : CtrlReportSidebarBase, ISecuredControl
	{
		#region Variable declarations
		/// <summary>
		/// Logger named after the declaring type; the Generate Report handler writes its failures
		/// here.
		/// </summary>
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(
			System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		#endregion

		#region Constructor, Dispose and Event Handlers
        /// <summary>
        /// Default constructor.
        /// </summary>
        public CtrlReportSidebarInventorySummary()
		{
			InitializeComponent();
		}
        #endregion

        #region Methods
        /// <summary>
        /// Perform some initializations when loading this control.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // param and info are created here, not in the constructor, so RefreshReportColumns and
            // the Generate Report click only work after OnLoad has run.
            this.param = new ReportInventorySummaryParam();
            this.info = new ReportInventorySummaryInfo();
            SecurityManager.Instance.RegisterSecuredControls(this);
            // Replacing the designer's type-only DataSource with this instance makes every bound
            // checkbox, text box and combo read and write this param object.
            reportParamInventorySummaryBindingSource.DataSource = this.param;
            reportParamInventorySummaryGroupByBindingSource.DataSource = this.info.GroupByList;
            RefreshEntityComboBoxes();
            // The designer set ItemTypeUniqueList to true and ItemType to null on all three sort
            // combos; both are changed here, before RefreshReportColumns calls
            // RefreshDataSource(true) on them.
            ctrlSortBy1.ItemTypeUniqueList = false;
            ctrlSortBy1.ItemType = typeof(ReportParamColumn);
            ctrlSortBy2.ItemTypeUniqueList = false;
            ctrlSortBy2.ItemType = typeof(ReportParamColumn);
            ctrlSortBy3.ItemTypeUniqueList = false;
            ctrlSortBy3.ItemType = typeof(ReportParamColumn);
            RefreshReportColumns();
            // The Cost label and its checkbox show or hide together, following EnableShowUnitCost
            // on the param. RefreshReportColumns has just updated the param's enabled columns.
            label2.DataBindings.Add("Visible", reportParamInventorySummaryBindingSource, "EnableShowUnitCost");
            showCost.DataBindings.Add("Visible", reportParamInventorySummaryBindingSource, "EnableShowUnitCost");
            // The data source itself is unchanged, so passing false pushes the current param
            // values into the bound controls without reloading their metadata.
            reportParamInventorySummaryBindingSource.ResetBindings(false);

            // Each entry pairs a column label with its Show checkbox, listed top to bottom as the
            // Display panel lays them out, from Pack Size down to Price.
            List<Control[]> controlList = new List<Control[]>();
            controlList.Add(new Control[] { this.showPackSizeLbl, this.showPackSize });
            controlList.Add(new Control[] { this.showQtyOnHandLbl, this.showQtyOnHand });
            controlList.Add(new Control[] { this.showQtySoldLbl, this.showQtySold });
            controlList.Add(new Control[] { this.showQtyOnOrderLbl, this.showQtyOnOrder });
            controlList.Add(new Control[] { this.showQtyAvailableLbl, this.showQtyAvailable });
            controlList.Add(new Control[] { label2, this.showCost });
            controlList.Add(new Control[] { label3, this.showPrice });
            RegisterUIComponents(this.ctrlFilterListingSplitPanel, controlList);
            AdjustUILayout();
        }

        /// <summary>
        /// Refreshes the list values for generic UI dropdowns
        /// Should be run anytime the windows datasources are reset - because new entries might have been added to the lists
        /// </summary>
        private void RefreshEntityComboBoxes()
        {
            this.ctrlCategory.RefreshDataSource();
            this.ctrlPricingScheme.RefreshDataSource();
        }

        private void bttnGenerateReport_Click(object sender, EventArgs e)
        {
            try
            {
                // The param was created as a ReportInventorySummaryParam in OnLoad, so this cast
                // returns that same object.
                ReportInventorySummaryParam paramRpt = this.param as ReportInventorySummaryParam;
                if (!paramRpt.IsValid)
                {
                    DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error in report parameters");
                    return;
                }

                // If navigation is refused, the handler stops before StartLoadingReport, so no
                // loading state begins.
                if (!this.AllowNavigateAway())
                    return;

                ParentReportBase.StartLoadingReport();

                // The product filter has no data binding, so the chooser's selection is copied
                // into the param just before the report is configured.
                paramRpt.FilterByProdId = this.ctrlProducts.SelectedProducts;
                ConfigureCrystalReport();
                RefreshDataInReport();
                ParentReportBase.FinishLoadingReport(report, StringUtil.SanitizeFileName(param.ReportTitle), true);
            }
            catch (Exception ex)
            {
                // This covers failures after StartLoadingReport: the error is logged, a popup is
                // shown, and the status bar progress ends in the error state.
                log.Error("Error loading report", ex);
                DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error loading report");
                FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.Error, "Error loading report.");
            }
        }

        #endregion

        #region Security
        /// <summary>
        /// Refresh the UI after the security rights have changed.
        /// </summary>
        public void RefreshUIFromSecurityRights()
        {
            RefreshReportColumns();
            AdjustUILayout();
        }

        /// <summary>
        /// Update the columns available as options depending on the security permissions.
        /// </summary>
        public void RefreshReportColumns()
        {
            // The steps run in order: the filtered column list is rebuilt, the param's enabled
            // columns are updated from it, and then all three sort sources are rebound to that
            // list.
            this.info.RefreshOptionFilteredColumnList();
            this.info.RefreshParamEnabledColumns(param);
            reportParamInventorySummaryColumnsBindingSource.DataSource = this.info.OptionFilteredColumnList;
            bindingSource1.DataSource = this.info.OptionFilteredColumnList;
            bindingSource2.DataSource = this.info.OptionFilteredColumnList;
            ctrlSortBy1.RefreshDataSource(true);
            ctrlSortBy2.RefreshDataSource(true);
            ctrlSortBy3.RefreshDataSource(true);
        }

        bool ISecuredControl.IsDisposed
        {
            // Forwards to Control.IsDisposed for callers that hold only the ISecuredControl
            // interface.
            get { return this.IsDisposed; }
        }
        #endregion
	}
}
