using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Reflection;
using Csla.Core;
using Csla;
using Csla.Validation;
using Renrenex.Rapid.Base;
using log4net;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Module {
	public partial class CtrlReportSidebarPOStatus : CtrlReportSidebarBase {
		protected static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		public CtrlReportSidebarPOStatus() {
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);

			// Set up initial navigation parameters
			param = new ReportPOStatusParam();
			// param and info must exist before the binding sources below are pointed at them.
			info = new ReportPOStatusInfo();

			// Initialize non-model-linked controls
			ctrlOrderStatus.EnumDisplayed = EnumPurchaseOrderStatus.List;
			// Defaults the status filter to Open and In Progress. The status selection is not
			// data-bound, so it is copied into the parameter only when the report is generated.
			ctrlOrderStatus.SelectedValues = new List<int> { (int)EnumPurchaseOrderStatus.Enums.Open, (int)EnumPurchaseOrderStatus.Enums.InProgress };
			reportParamBindingSource.DataSource = param;
			reportParamGroupByBindingSource.DataSource = info.GroupByList;
			// Replaces the designer's NullValue of 0, so an empty vendor choice reaches
			// FilterByVendorId as null rather than 0.
			ctrlVendor.NullValue = null;

			// Initialize and refresh these select boxes BEFORE binding their datasource (so their data updates appropriately) but AFTER binding the main parameters (so we know what's selected).
			RefreshEntityComboBoxes();

			// Usually you'd call RefreshReportColumns(), but we need to do some magic first before the ctrlXxxx.RefreshDataSource calls within will work properly
			ctrlSortBy1.ItemTypeUniqueList = false;
			ctrlSortBy1.ItemType = typeof(ReportParamColumn);
			ctrlSortBy2.ItemTypeUniqueList = false;
			ctrlSortBy2.ItemType = typeof(ReportParamColumn);
			ctrlSortBy3.ItemTypeUniqueList = false;
			ctrlSortBy3.ItemType = typeof(ReportParamColumn);
			// The sort boxes are switched to non-unique ReportParamColumn item types first;
			// RefreshDataSource on them is called inside RefreshReportColumns and relies on that
			// setting.
			RefreshReportColumns();

			// Update any requested bindings
			reportParamBindingSource.ResetBindings(false);
		}

		/// <summary>Performs data fetching and refreshes dropdown items.</summary>
		private void RefreshEntityComboBoxes() {
		}

		/// <summary>Clicking this button turns the navigation parameters that have been set into a report.</summary>
		private void bttnGenerateReport_Click(object sender, EventArgs e) {
			try {
				// Ensure the parameter is valid before proceeding
				ReportPOStatusParam castParam = (param as ReportPOStatusParam);
				if (!castParam.IsValid) {
					DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Error in report parameters");
					return;
				}
				// Stops without generating when AllowNavigateAway returns false, before the
				// loading state is started.
				if (!AllowNavigateAway()) {
					return;
				}

				// Create the report
				ParentReportBase.StartLoadingReport();
				// Products and order status have no bindings and are copied in here, after
				// validation. IsValid therefore never sees these two filters.
				castParam.FilterByProdId = this.ctrlProducts.SelectedProducts;
				castParam.FilterByPoStatus = this.ctrlOrderStatus.SelectedValues;
				ConfigureCrystalReport();
				RefreshDataInReport();
				ParentReportBase.FinishLoadingReport(report, StringUtil.SanitizeFileName(param.ReportTitle), true);
			} catch (Exception ex) {
				// Any failure is logged, shown to the user and marked on the status bar;
				// FinishLoadingReport is skipped in that case.
				log.Error("Error loading report", ex);
				DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Error loading report");
				FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.Error, "Error loading report.");
			}
		}

		/// <summary>Lists columns that are available in this report.</summary>
		public void RefreshReportColumns() {
			// Ask the ReportParam what list of ReportColumnRefs should be displayed, based on its current options.
			info.RefreshOptionFilteredColumnList();
			info.RefreshParamEnabledColumns(param);

			// Databind
			reportParamColumnsBindingSource.DataSource = info.OptionFilteredColumnList;
			// All three sort boxes read the same column list but through separate binding sources,
			// so each keeps its own current position.
			bindingSource1.DataSource = info.OptionFilteredColumnList;
			bindingSource2.DataSource = info.OptionFilteredColumnList;

			// Look at parameter values to decide how to update the other comboboxes
			ctrlSortBy1.RefreshDataSource(true);
			ctrlSortBy2.RefreshDataSource(true);
			ctrlSortBy3.RefreshDataSource(true);
		}
	}
}
