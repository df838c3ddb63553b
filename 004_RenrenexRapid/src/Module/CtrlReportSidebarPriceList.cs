/*
 * Sidebar for a price-list report. On load it creates a fresh parameter and info object, binds the
 * designer's controls to the parameter, and fills the product-type, group-by and sort-by lists.
 * Clicking the generate button validates the parameters, copies in the chosen products, then
 * builds the report and hands it to the parent report view. Option changes only rebuild the sort
 * columns.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

using Csla;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public partial class CtrlReportSidebarPriceList : CtrlReportSidebarBase, IControlByOptions
	{
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		bool IControlByOptions.IsDisposed
		{
			get { return this.IsDisposed; }
		}

		public CtrlReportSidebarPriceList()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);

			// Every load replaces any earlier parameter and info objects, so values entered before
			// are not kept.
			param = new ReportPriceListParam();
			info = new ReportPriceListInfo();

			OptionControlsManager.Instance.RegisterOptionControls(this);

			enumItemTypeBindingSource.DataSource = EnumItemTypeForFilters.List;
			ctrlProductType.ItemType = typeof(EnumItemTypeForFilters);

			// Until this point the binding sources held only types; from here the bound controls
			// read and write this param instance.
			reportParamPriceListBindingSource.DataSource = param;
			reportParamPriceListGroupByBindingSource.DataSource = info.GroupByList;

			RefreshEntityComboBoxes();

			// The designer sets these three to true; here they are set to false before ItemType is
			// assigned.
			ctrlSortBy1.ItemTypeUniqueList = false;
			ctrlSortBy1.ItemType = typeof(ReportParamColumn);

			ctrlSortBy2.ItemTypeUniqueList = false;
			ctrlSortBy2.ItemType = typeof(ReportParamColumn);

			ctrlSortBy3.ItemTypeUniqueList = false;
			ctrlSortBy3.ItemType = typeof(ReportParamColumn);

			RefreshReportColumns();

			// The units-of-measure checkbox and its label are shown or hidden by the param's
			// EnableShowUom value.
			showUom.DataBindings.Add("Visible", reportParamPriceListBindingSource, "EnableShowUom");
			labelShowUom.DataBindings.Add("Visible", reportParamPriceListBindingSource, "EnableShowUom");

			// Makes every bound control re-read param, since the lists and visibility bindings
			// were set after the data source.
			reportParamPriceListBindingSource.ResetBindings(false);
		}

		private void RefreshEntityComboBoxes()
		{
			ctrlPricingScheme.RefreshDataSource();
			ctrlCategory.RefreshDataSource();
		}

		private void bttnGenerateReport_Click(object sender, EventArgs e)
		{
			try
			{
				ReportPriceListParam paramPriceList = param as ReportPriceListParam;

				// An invalid param returns before StartLoadingReport, so no loading state is
				// begun.
				if (!paramPriceList.IsValid)
				{
					DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error in report parameters");
					return;
				}

				if (!AllowNavigateAway())
				{
					return;
				}

				ParentReportBase.StartLoadingReport();

				// The product chooser is not data-bound, so its selection reaches param only here,
				// on each click.
				paramPriceList.FilterByProdId = ctrlProducts.SelectedProducts;
				
				ConfigureCrystalReport();
				RefreshDataInReport();

				ParentReportBase.FinishLoadingReport(this.report, StringUtil.SanitizeFileName(param.ReportTitle), true);
			}
			catch (Exception ex)
			{
				// Any failure is logged, shown in a dialog and also marked as an error on the main
				// window's progress bar.
				log.Error("Error loading report", ex);
				DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error loading report");
				FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.Error, "Error loading report.");
			}
		}

		public void RefreshReportColumns()
		{
			// The three sort boxes all get the same OptionFilteredColumnList instance, then each
			// reloads it.
			info.RefreshOptionFilteredColumnList();
            info.RefreshParamEnabledColumns(this.param);
			reportParamPriceListColumnsBindingSource.DataSource = info.OptionFilteredColumnList;
			bindingSource1.DataSource = info.OptionFilteredColumnList;
			bindingSource2.DataSource = info.OptionFilteredColumnList;

			ctrlSortBy1.RefreshDataSource(true);
			ctrlSortBy2.RefreshDataSource(true);
			ctrlSortBy3.RefreshDataSource(true);
		}

		public void RefreshUIFromCompanyOrPersonalOptions()
		{
			RefreshReportColumns();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
