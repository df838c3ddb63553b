using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Csla.Data;

using Renrenex.Rapid.Base;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace Renrenex.Rapid.Module {
	/// <summary>
	/// Report Controls are the controls in the Side Panel used to specify filters/parameters 
	/// for a given report. They cannot exist outside the report window.
	/// </summary>
	public partial class CtrlReportSidebarSalesOrderPaymentReport : CtrlReportSidebarBase {
		
		#region Constructors, Destructor, and Dispose
		
		/// <summary>
		/// Constructor for the CtrlReportSidebarSalesOrderPaymentReport class.
		/// </summary>
		public CtrlReportSidebarSalesOrderPaymentReport() {
			InitializeComponent();	// Done automatically by the IDE when creating the control
		}
		
		/// <summary>
		/// Called when the control is loaded.
		/// </summary>
		/// <param name="e">The System.EventArgs containing the event data.</param>
		protected override void OnLoad(EventArgs e) {
			base.OnLoad(e);
			
			DlgSearchCustomer_SearchCriteria criteria = new DlgSearchCustomer_SearchCriteria();
			criteria.Show = (int)EnumActive.Enums.Active;
			ctrlCustomer.SearchCriteria = criteria;
			// Overrides the designer's NullValue of 0, so clearing the customer writes null to
			// FilterByCustomerId rather than customer id 0.
			ctrlCustomer.NullValue = null;
			
			ctrlOrderStatus.EnumDisplayed = EnumSalesOrderStatus.ValidOrderList;
			// Replaces the selection loaded from designer resources; the report opens filtered to
			// Fully Shipped and Invoiced orders.
			ctrlOrderStatus.SelectedValues = new List<int>(new int[] { (int)EnumSalesOrderStatus.Enums.FullyShipped, (int)EnumSalesOrderStatus.Enums.Invoiced });
				
			param = new ReportSalesOrderPaymentParam();
			info = new ReportSalesOrderPaymentInfo();
			
			// Perform databindings
			reportParamSalesOrderPaymentReportBindingSource.DataSource = param;
			reportParamSalesOrderPaymentReportGroupByBindingSource.DataSource = info.GroupByList;
			
			// The designer sets ItemTypeUniqueList to true; here it is turned off for all three
			// sort combos.
			ctrlSortBy1.ItemTypeUniqueList = false;
			ctrlSortBy1.ItemType = typeof(ReportParamColumn);
			ctrlSortBy2.ItemTypeUniqueList = false;
			ctrlSortBy2.ItemType = typeof(ReportParamColumn);
			ctrlSortBy3.ItemTypeUniqueList = false;
			ctrlSortBy3.ItemType = typeof(ReportParamColumn);
			
			// Column lists must be in place before ResetBindings pushes the saved SortBy values,
			// or those selections have no item to match.
			RefreshReportColumns();

			reportParamSalesOrderPaymentReportBindingSource.ResetBindings(false);
		}
		
		#endregion
		#region Event Handlers
		
		/// <summary>
		/// Called when bttnGenerateReport is clicked and creates Report.
		/// </summary>
		/// <param name="sender">The source of the event.</param> 
		/// <param name="e">The System.EventArgs containing the event data.</param>
		private void bttnGenerateReport_Click(object sender, EventArgs e) {
			try {
				ReportSalesOrderPaymentParam reportParam = param as ReportSalesOrderPaymentParam;
				
				// Checked before StartLoadingReport so invalid input never leaves the parent in a
				// loading state.
				if (!reportParam.IsValid) {
					DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error in report parameters");
					return;
				}
				
				// The parent may refuse to leave the current report; nothing has been started yet,
				// so returning here needs no cleanup.
				if (!AllowNavigateAway()) {
					return;
				}
				ParentReportBase.StartLoadingReport();
				
				// set selected order status values
				((GenReportSalesOrderPaymentParam)reportParam).FilterByOrderStatus = ctrlOrderStatus.SelectedValues;
				
				ConfigureCrystalReport();
				RefreshDataInReport();
				ParentReportBase.FinishLoadingReport(report, StringUtil.SanitizeFileName(param.ReportTitle), true);
			}
			catch (Exception ex) {
				log.Error("Error loading report", ex);
				DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error loading report");
				// Ends the progress bar in the error state, since FinishLoadingReport was not
				// reached.
				FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.ERROR, "Error loading report.");
			}
		}
		#endregion
		#region Methods
		
		/// <summary>
		/// Refreshes the Report Columns that are available for this report.
		/// </summary>
		public void RefreshReportColumns() {
			// Update the available report parameter columns
			info.RefreshOptionFilteredColumnList();
			info.RefreshParamEnabledColumns(param);
			
			// Make sure we only have the available report columns
			reportParamSalesOrderPaymentReportColumnsBindingSource.DataSource = info.OptionFilteredColumnList;
				
			// Update data grid view for the sort orders
			bindingSource1.DataSource = info.OptionFilteredColumnList;
			// ctrlSortBy2 and ctrlSortBy3 each get their own BindingSource over the same list, so
			// their current positions stay independent. Sharing one would make choosing in one
			// combo move the other.
			bindingSource2.DataSource = info.OptionFilteredColumnList;
			ctrlSortBy1.RefreshDataSource(true);
			ctrlSortBy2.RefreshDataSource(true);
			ctrlSortBy3.RefreshDataSource(true);
		}
		#endregion
		#region Member Fields
		
		/// <summary>
		/// Log object for this class used by log4net for logging.
		/// </summary>
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		#endregion
		private void ctrlFilterListingSplitPanel_SplitterMoved(object sender, System.Windows.Forms.SplitterEventArgs e)
		{

		}
	}
}
