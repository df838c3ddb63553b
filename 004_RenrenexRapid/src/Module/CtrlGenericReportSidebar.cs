/*
 * A WinForms sidebar that gathers one report's parameters (filters, report-specific options,
 * columns, sorting, grouping, orientation, title) and starts report generation. The constructor
 * binds a fresh parameter object from the report info to reportParamBindingSource. It then builds
 * the filter list from a fixed catalogue keyed by name and adds option controls chosen by the
 * info's runtime type. Generating copies UI state into param on the UI thread and runs
 * ConfigureCrystalReport and RefreshDataInReport on a thread-pool thread, marshalling the result
 * or any exception back with BeginInvoke. Saving snapshots param first, restores the snapshot if
 * saving throws, and then rebinds the whole UI through RebindParam.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using CrystalDecisions.CrystalReports.Engine;
using Csla;
using Csla.Data;
using CrystalDecisions.Shared;


namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Neither param nor info is declared here, so both come from CtrlReportSidebarBase. OnLoad
	/// registers this control with OptionControlsManager. Through IControlByOptions it exposes
	/// RefreshUIFromCompanyOrPersonalOptions and an explicit IsDisposed.
	/// </summary>
	public class CtrlGenericReportSidebar : CtrlReportSidebarBase, IControlByOptions
	{
		// ////////////////////////
		// LOCAL STORAGE
		// ////////////////////////
		#region LOCAL STORAGE


		// Search Criteria
		private SearchCriteriaManager searchCriteriaManager;
		// the splitter distance should be this plus the height of the search criteria
		private int initialSplitterDistance;

		/// <summary>
		/// Last More/Less state set by ShowFullOptions. PushDataUiToParam copies it into
		/// param.ShowFullOptions, so this field is where the saved value comes from.
		/// </summary>
		private bool showFullOptions;

		/// <summary>
		/// GetCurrentMethod().DeclaringType resolves to this class at runtime, so log lines are
		/// tagged with CtrlGenericReportSidebar without writing the type name.
		/// </summary>
		protected static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		#endregion
		// ////////////////////////
		// USER INSTRUCTIONS
		// ////////////////////////
		#region USER INSTRUCTIONS


		public CtrlGenericReportSidebar(IReportInfo info)
		{
			// Layout stays suspended for the whole construction. Adding option controls and moving
			// splitters therefore costs no intermediate layout passes.
			SuspendLayout();
			InitializeComponent();
			// Every new sidebar starts in compact mode. PushDataParamToUi can later switch it to
			// the saved state.
			ShowFullOptions(false);
			this.info = info;
			// The parameter object must exist and be bound before the next two calls. The search
			// criteria manager is built on reportParamBindingSource and reads filter names from
			// param, and the option controls bind to the same source.
			param = info.GetNewParamObject();
			reportParamBindingSource.DataSource = param;
			// Runs before InitOptionsPanel, so the filter area is populated first. Both depend
			// only on param and the binding source, not on each other.
			InitSearchCriteriaManager();
			InitOptionsPanel();
			// ResumeLayout(false) does not force an immediate layout. OnLoad performs further
			// binding work before the control is first shown.
			ResumeLayout(false);
		}

		/// <summary>
		/// Creates the right controls for this report's options section.
		/// </summary>
		protected void InitOptionsPanel()
		{
			// Null means no option height was chosen. In that case the splitter is left alone and
			// only the collapse branch below applies.
			int? optionPanelHeight = null;
			// The branches use "is" tests in order, so the first matching type wins. A report info
			// type deriving from an earlier-listed one would get that earlier option set.
			if (info is ReportInventoryDurationInfo)
			{
				// Each SetOptions method adds its controls to ctrlCustomPanel4 and returns the
				// pixel height those controls need.
				optionPanelHeight = SetOptionsInventoryDuration(ctrlCustomPanel4, reportParamBindingSource);
			}
			else if (info is ReportSalesOrderPaymentInfo)
			{
				optionPanelHeight = SetOptionsSalesOrderPayment(ctrlCustomPanel4, reportParamBindingSource);
			}
			else if (info is ReportCustomerPaymentInfo)
			{
				optionPanelHeight = SetOptionsCustomerPayment(ctrlCustomPanel4, reportParamBindingSource);
			}
			else if (info is ReportBackOrderInfo)
			{
				optionPanelHeight = SetOptionsBackOrder(ctrlCustomPanel4, reportParamBindingSource);
			}
			else if (info is ReportVendorProductListInfo || info is ReportInventoryInfo || info is ReportInventorySummaryInfo)
			{
				// These three report types share one option layout: a single pricing scheme combo
				// bound to OptionPricingSchemeId.
				optionPanelHeight = SetOptionsVendorProductList(ctrlCustomPanel4, reportParamBindingSource);
			}
			else if (info is ReportReorderInfo)
			{
				optionPanelHeight = SetOptionsReorder(ctrlCustomPanel4, reportParamBindingSource);
			}
			else if (info is ReportInventoryByLocationInfo)
			{
				optionPanelHeight = SetOptionsInventoryByLocation(ctrlCustomPanel4, reportParamBindingSource);
			}
			else if (info is ReportPriceListInfo)
			{
				// The price list is the only layout with two rows, so it returns 70 instead of 35.
				optionPanelHeight = SetOptionsPriceList(ctrlCustomPanel4, reportParamBindingSource);
			}
			else if (info is ReportCustomerListInfo)
			{
				optionPanelHeight = SetOptionsCustomerList(ctrlCustomPanel4, reportParamBindingSource);
			}
			else
			{
				// Force hide the panel, since there are no options to show.
				splitContainer4.Panel1Collapsed = true;
			}
			// Only reached with a value when one of the SetOptions branches ran. The collapse
			// branch leaves the splitter distance untouched.
			if (optionPanelHeight != null)
			{
				// Height of the "Options" header panel plus the option rows. With the designer's
				// 24-pixel header, a one-row layout gives 24 + 35 = 59 and the price list gives 24
				// + 70 = 94.
				splitContainer4.SplitterDistance = splitContainerOptions.Panel1.Height + optionPanelHeight.Value;
			}
		}

		/// <summary>
		/// Initializes the standard filter criteria.
		/// </summary>
		protected void InitializeFilterCriteria()
		{
			// The whole catalogue is rebuilt on every call. Only the entries named by the
			// parameter object are kept.
			Dictionary<string, CriteriaDefinition> allFilters = AllFilters();
			// param decides which filters this report offers. The list order becomes the order of
			// AllSearchCriteria, which matters because the add link always uses index 0.
			List<string> filterByOptions = param.GetFilterByOptions();
			foreach (string name in filterByOptions)
			{
				// A name that is missing from the catalogue is logged and skipped rather than
				// thrown. The report still opens, just without that filter.
				if (allFilters.ContainsKey(name))
				{
					searchCriteriaManager.AllSearchCriteria.Add(allFilters[name]);
				}
				else
				{
					log.ErrorFormat("Invalid FilterBy criteria found:  {0}", name);
				}
			}
		}

		/// <summary>
		/// Initializes default filter criteria.
		/// </summary>
		/// <returns></returns>
		protected List<CriteriaDefinition> InitializeDefaultFilterCriteria()
		{
			// The names come from param, but each lookup goes through the manager.
			// InitSearchCriteriaManager therefore calls this only after InitializeFilterCriteria
			// and RefreshAvailableSearchCriteria.
			List<string> filterByOptions = param.GetDefaultFilterByOptions();
			List<CriteriaDefinition> filters = new List<CriteriaDefinition>();
			CriteriaDefinition foundDef;
			foreach (string name in filterByOptions)
			{
				// A null result means the manager has no definition for this name. It is logged
				// and left out of the returned list.
				foundDef = searchCriteriaManager.GetCriteriaDefinition(name);
				if (foundDef != null)
				{
					filters.Add(foundDef);
				}
				else
				{
					log.ErrorFormat("Invalid default FilterBy criteria found:  {0}", name);
				}
			}
			// Returns an empty list when no default name resolves. The caller then adds no
			// criteria.
			return filters;
		}
		#endregion

		// ////////////////////////
		// PROTECTED EVENT HANDLERS
		// ////////////////////////
		#region PROTECTED EVENT HANDLERS


		protected override void OnLoad(EventArgs e)
		{
			// Layout is suspended again because the data sources and selections set below would
			// otherwise trigger repeated relayouts of the sidebar.
			SuspendLayout();
			base.OnLoad(e);

			// Group-by choices come from the report info. The designer only typed this source with
			// EnumDisplay.
			groupByBindingSource.DataSource = info.GroupByList;
			RefreshEntityComboBoxes();

			// The designer sets ItemTypeUniqueList to true on these combos. Here each sort combo
			// is switched to non-unique ReportParamColumn items before its list is refreshed.
			ctrlSortBy1.ItemTypeUniqueList = false;
			ctrlSortBy1.ItemType = typeof(ReportParamColumn);
			ctrlSortBy2.ItemTypeUniqueList = false;
			ctrlSortBy2.ItemType = typeof(ReportParamColumn);
			ctrlSortBy3.ItemTypeUniqueList = false;
			ctrlSortBy3.ItemType = typeof(ReportParamColumn);
			// Fills the sort sources and the columns dropdown before ResetBindings. The bound
			// SortBy values then have matching items to select.
			RefreshReportColumns();

			// Re-reads every bound property of param into the controls. False tells the binding
			// source that the property set itself has not changed.
			reportParamBindingSource.ResetBindings(false);

			// The columns dropdown and the orientation radio buttons are not data-bound. They are
			// set by hand here and read back in PushDataUiToParam.
			ctrlDropdownReportParamColumns1.SelectedValues = param.GetShownColumns();
			PushDataParamToUiOrientation();

			// From here on the options manager can call RefreshUIFromCompanyOrPersonalOptions on
			// this control.
			OptionControlsManager.Instance.RegisterOptionControls(this);

			ResumeLayout(false);
		}
		
		private void RefreshEntityComboBoxes()
		{
			
		}

		/// <summary>
		/// Both generate buttons are wired to this handler in InitializeComponent.
		/// HandleGenerateReportException also calls it directly, with a null sender, for the
		/// automatic landscape retry.
		/// </summary>
		private void bttnGenerateReport_Click(object sender, EventArgs e)
		{
			try
			{
                // The check happens before any state changes, so on failure the buttons stay
                // enabled and the previous report is kept.
                if (!param.IsValid)
                {
                    DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error in report parameters");
                    return;
                }

                // The old report is cleared and the busy flag raised before the optional
                // auto-save. GenerateReportPostProcess clears the flag again on both success and
                // failure.
                ClearOldReport();
                IsGeneratingReport = true;

                // Auto-save passes manualSave false. Save errors are then only logged, and the
                // reports menu is not rebuilt.
                if (param.IsAutoSave)
                {
                    SaveReportSettings(false);
                }
				
                ParentReportBase.StartLoadingReport();

				// Focus moves to the save button before both generate buttons are disabled, so
				// focus never stays on a disabled control.
				bttnSaveReportSettings.Focus();
				bttnGenerateReport.Text = UILanguage.GetUpdatedResource("Generating...");
				bttnGenerateReport.Enabled = false;
				ctrlStyledButton1.Text = UILanguage.GetUpdatedResource("Generating...");
				ctrlStyledButton1.Enabled = false;

                // All UI-only state (filter values, shown columns, orientation) is copied into
                // param here on the UI thread. The worker then reads param and never touches the
                // controls.
                PushDataUiToParam();

                // The state argument is null, which is why GenerateReport ignores its parameter.
                System.Threading.ThreadPool.QueueUserWorkItem(GenerateReport);
			}
			catch(Exception ex)
			{
				// Only exceptions thrown on the UI thread before queuing reach this handler.
				// Failures on the worker thread go through HandleGenerateReportException.
				log.Error("Error loading report", ex);
				DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Error loading report");
				FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.Red, "Error loading report.");
			}
		}

		/// <summary>
		/// Matches GenerateReportPostProcess, so the worker can pass it and its success flag to
		/// BeginInvoke.
		/// </summary>
		public delegate void GenerateReportPostProcessDelegate(bool successful);
		
		/// <summary>
		/// Runs on a thread-pool thread. The report is configured and filled here, off the UI
		/// thread, and only the follow-up UI work is marshalled back.
		/// </summary>
		private void GenerateReport(object ignored)
		{
            try
            {
                ConfigureCrystalReport();
                RefreshDataInReport();
                // On the pool thread InvokeRequired is true, so the post-processing is queued on
                // the UI thread without waiting. The direct call covers being run on the UI
                // thread.
                if (InvokeRequired)
                {
                    BeginInvoke(new GenerateReportPostProcessDelegate(GenerateReportPostProcess), true);
                }
                else
                {
                    GenerateReportPostProcess(true);
                }
            }
            catch (Exception ex)
            {
                // Every failure in configuring or filling the report, of any exception type, ends
                // up here.
                HandleGenerateReportException(ex);
            }
		}

        /// <summary>
        /// Lets the handler re-post itself through BeginInvoke with the exception as its argument.
        /// </summary>
        private delegate void HandleGenerateReportExceptionHandler(Exception ex);
        private void HandleGenerateReportException(Exception ex)
        {
            // When called from the worker, the method re-queues itself on the UI thread and
            // returns. All dialogs and control updates below therefore run on the UI thread.
            if (InvokeRequired)
            {
                BeginInvoke(new HandleGenerateReportExceptionHandler(HandleGenerateReportException), ex);
                return;
            }
			
            // A page that is too narrow gets one automatic retry in landscape. Only if landscape
            // also fails is the user told.
            if (ex is ReportPageNotWideEnoughException)
            {
                if (param.IsLandscape == false)
                {
                    // The radio buttons must be updated too. The click handler's PushDataUiToParam
                    // copies radioButtonLandscape.Checked back into param.IsLandscape, and without
                    // the next line the retry would run in portrait again.
                    param.IsLandscape = true;
                    PushDataParamToUiOrientation();
                    // Re-enters the whole generate path: validation, optional auto-save, disabling
                    // the buttons and queuing a new worker. That run's post-processing clears the
                    // busy state.
                    bttnGenerateReport_Click(null, System.EventArgs.Empty);
                    // Logging and post-processing are skipped because the retried run will do its
                    // own.
                    return;  // No work yet needed to finish cleanup
                }
                else
                {
                    // Landscape was already in use, so there is nothing left to widen and the user
                    // must change columns or paper size.
                    DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "There's not enough space to show all the columns you've suggested.  Try removing some columns or changing your Windows printer settings to a larger paper size.");
                    FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.Red, "Error loading report.");
                    GenerateReportPostProcess(false);
                    // Returns before the common logging below, so this case is not logged or
                    // passed to StandardExceptionHandler.
                    return;
                }
            }
            else if (ex is ReportTooManyColumnsException)
            {
                // The exception carries the column limit shown in the message. For example, a
                // MaxColumns of 12 gives "you can only show up to 12". The code then falls through
                // to the common logging.
                DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, string.Format("Please select fewer columns - you can only show up to {0}.", ((ReportTooManyColumnsException)ex).MaxColumns));
            }
            else
            {
                // Any other error gets a dialog with a link to troubleshooting suggestions online,
                // followed by the common logging.
                DlgPopupDialogWithLink.ShowDialog(
                    ParentForm, PopupDialogType.Error, "&OK", "", "", "Error loading report.", false,
                    "View troubleshooting suggestions (online)",
                    new EventHandler((sender, e) =>
                    {
                        // Launching the URL can fail, for example when no browser is associated.
                        // The empty catch keeps that from raising inside the dialog callback.
                        try
                        {
                            System.Diagnostics.Process.Start(UIConstants.PrintTroubleshootingURL);
                        }
                        catch (Exception)
                        {
                        }
                    }));
            }
            // Shared tail for the too-many-columns case and all other errors. It logs, passes the
            // exception to the standard handler, marks the status bar red and restores the UI.
            log.Error("Error loading report", ex);
            StandardExceptionHandler.PublicInstance.HandleException(ex);
            FmNewRootWindow.Instance.EndProgressBar(EnumStatusBarStatusType.StatusType.Red, "Error loading report.");
            GenerateReportPostProcess(false);
        }
		
		/// <summary>
		/// Always runs on the UI thread, for both success and failure. It hands the base class's
		/// report object and the title, made safe for a file name, to the parent report view.
		/// </summary>
		private void GenerateReportPostProcess(bool successful)
		{
			// The sanitized title lets the parent use it as a file name. Characters the sanitizer
			// removes will not appear there.
			ParentReportBase.FinishLoadingReport(report, StringUtil.SanitizeFileName(param.ReportTitle), successful);
			ReenableButtons();
            // Cleared last, after the buttons are usable again. This matches the order in the
            // click handler, where the flag is set before they are disabled.
            IsGeneratingReport = false;
		}
		
		/// <summary>
		/// Restores the two buttons that the click handler relabelled "Generating..." and disabled.
		/// Both texts go through the UI language lookup.
		/// </summary>
		private void ReenableButtons()
		{
			bttnGenerateReport.Text = UILanguage.GetUpdatedResource("Generate Report");
			bttnGenerateReport.Enabled = true;
			ctrlStyledButton1.Text = UILanguage.GetUpdatedResource("Generate Report");
			ctrlStyledButton1.Enabled = true;
		}
		
		
		/// <summary>
		/// Also called from OnLoad, RebindParam and RefreshUIFromCompanyOrPersonalOptions. Any
		/// change to param, or to the company or personal options, rebuilds the column choices from
		/// the current info.
		/// </summary>
		public override void RefreshReportColumns()
		{
			// The option-filtered list is recomputed first, because the param-enabled columns and
			// every control below read from it.
			info.RefreshOptionFilteredColumnList();
			// Must run after a new param is bound. RebindParam assigns this.param before calling
			// here, so the enabled columns match the new object.
			info.RefreshParamEnabledColumns(param);
			
			// This will reread the decimal places
			info.RefreshColumnNames();

			// The same list instance feeds all three sort combos and the columns dropdown. Each
			// binding source still gets its own currency position, so the combos select
			// independently.
			sortByColumnsBindingSource1.DataSource = info.OptionFilteredColumnList;
			sortByColumnsBindingSource2.DataSource = info.OptionFilteredColumnList;
			sortByColumnsBindingSource3.DataSource = info.OptionFilteredColumnList;
		
			// Each sort combo re-reads its now-refilled binding source.
			ctrlSortBy1.RefreshDataSource(true);
			ctrlSortBy2.RefreshDataSource(true);
			ctrlSortBy3.RefreshDataSource(true);
			
			ctrlDropdownReportParamColumns1.Columns = info.OptionFilteredColumnList;
		}
		
		/// <summary>
		/// Creates the manager on the filter panel and reportParamBindingSource, registers its
		/// events, fills the catalogue, then restores saved criteria or falls back to the defaults.
		/// </summary>
		public void InitSearchCriteriaManager()
		{
			searchCriteriaManager = new SearchCriteriaManager(this.ctrlCustomPanel2, this.reportParamBindingSource, "");
			
			// Adding the manager to components means the Dispose override releases it together
			// with the designer components.
			this.components.Add(searchCriteriaManager);
			searchCriteriaManager.SelectorLeft = 0;
			
			// Both event handlers are attached before any criterion is added. The defaults added
			// below therefore trigger CriteriaInstanceAdded and receive their values from param.
			searchCriteriaManager.SearchTriggered += new SearchCriteriaManager.SearchTriggeredEventHandler(searchCriteriaManager_SearchTriggered);
			searchCriteriaManager.CriteriaInstanceAdded+=new SearchCriteriaManager.CriteriaInstanceAddedHandler(searchCriteriaManager_CriteriaInstanceAdded);
   		    initialSplitterDistance = ctrlFilterListingSplitPanel.SplitterDistance;
			// Each time the manager reports a new total height for its criteria, the filter
			// splitter and the generate button are resized.
			searchCriteriaManager.UpdateSearchCriteriaSpace.AddHandler(new EventHandler<SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs>(searchCriteriaManager_UpdateSearchCriteriaSpace));
			
			// The catalogue entries must be in AllSearchCriteria before the manager refreshes what
			// it can offer.
			InitializeFilterCriteria();
			searchCriteriaManager.RefreshAvailableSearchCriteria();
			// A false return means no saved set was restored, so the report's default filters are
			// added one by one.
			if (!searchCriteriaManager.LoadSearchCriteria())
			{
				// put in defaults or apply one set of search criteria
				List<CriteriaDefinition> filters = InitializeDefaultFilterCriteria();
				foreach (CriteriaDefinition cd in filters)
				{
					// Each call raises CriteriaInstanceAdded. The handler below copies param's
					// current value into the new control.
					searchCriteriaManager.AddCriteriaInstance(cd);
				}
			}
		}

		/// <summary>
		/// Fills a newly added criterion's value control from param. Restored or default filters
		/// therefore show the values held in the parameter object.
		/// </summary>
		private void searchCriteriaManager_CriteriaInstanceAdded(SearchCriteriaManager sender, SearchCriteriaManager.CriteriaInstance ci)
		{
			ci.Definition.Pull(this.param, ci.ValueControl);
		}

		// Name values must be unique
		private Dictionary<string, CriteriaDefinition> AllFilters()
		{
			Dictionary<string, CriteriaDefinition> filters = new Dictionary<string, CriteriaDefinition>();

			// GENERAL PRODUCT CRITERIA
			CriteriaDefinition category = new CriteriaDefinition(100, "Category");
			// Each definition gets a search-criteria factory that receives its FilterBy name. The
			// catalogue's first arguments fall into ranges per section: 100s product, 200s sales
			// order, 300s purchase order, 400s customer, 500s vendor, 600s inventory, 700s count
			// sheet.
			category.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCategory("FilterByCategoryId"));
			filters.Add(category.PropertyName, category);

			CriteriaDefinition product = new CriteriaDefinition(101, "Products");
			product.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardMultiProduct("FilterByProdId"));
			filters.Add(product.PropertyName, product);

			// Product custom fields follow one pattern for ten slots, numbered 150 to 159, each a
			// text criterion. The customer and vendor sections repeat it for ten slots and the
			// sales and purchase order sections for three.
			CriteriaDefinition productCustom1 = new CriteriaDefinitionCustomField(150, "ProductCustom1", "ProductCustomName1", "ProductCustom1");
			productCustom1.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByProductCustom1"));
			filters.Add(productCustom1.PropertyName, productCustom1);

			CriteriaDefinition productCustom2 = new CriteriaDefinitionCustomField(151, "ProductCustom2", "ProductCustomName2", "ProductCustom2");
			productCustom2.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByProductCustom2"));
			filters.Add(productCustom2.PropertyName, productCustom2);

			CriteriaDefinition productCustom3 = new CriteriaDefinitionCustomField(152, "ProductCustom3", "ProductCustomName3", "ProductCustom3");
			productCustom3.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByProductCustom3"));
			filters.Add(productCustom3.PropertyName, productCustom3);

			CriteriaDefinition productCustom4 = new CriteriaDefinitionCustomField(153, "ProductCustom4", "ProductCustomName4", "ProductCustom4");
			productCustom4.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByProductCustom4"));
			filters.Add(productCustom4.PropertyName, productCustom4);

			CriteriaDefinition productCustom5 = new CriteriaDefinitionCustomField(154, "ProductCustom5", "ProductCustomName5", "ProductCustom5");
			productCustom5.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByProductCustom5"));
			filters.Add(productCustom5.PropertyName, productCustom5);

			CriteriaDefinition productCustom6 = new CriteriaDefinitionCustomField(155, "ProductCustom6", "ProductCustomName6", "ProductCustom6");
			productCustom6.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByProductCustom6"));
			filters.Add(productCustom6.PropertyName, productCustom6);

			CriteriaDefinition productCustom7 = new CriteriaDefinitionCustomField(156, "ProductCustom7", "ProductCustomName7", "ProductCustom7");
			productCustom7.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByProductCustom7"));
			filters.Add(productCustom7.PropertyName, productCustom7);

			CriteriaDefinition productCustom8 = new CriteriaDefinitionCustomField(157, "ProductCustom8", "ProductCustomName8", "ProductCustom8");
			productCustom8.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByProductCustom8"));
			filters.Add(productCustom8.PropertyName, productCustom8);

			CriteriaDefinition productCustom9 = new CriteriaDefinitionCustomField(158, "ProductCustom9", "ProductCustomName9", "ProductCustom9");
			productCustom9.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByProductCustom9"));
			filters.Add(productCustom9.PropertyName, productCustom9);

			CriteriaDefinition productCustom10 = new CriteriaDefinitionCustomField(159, "ProductCustom10", "ProductCustomName10", "ProductCustom10");
			productCustom10.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByProductCustom10"));
			filters.Add(productCustom10.PropertyName, productCustom10);

			// SALES ORDER CRITERIA
			CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti orderStatus = new CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti(EnumSalesOrderStatus.List, "FilterByOrderStatus");
			CriteriaDefinition soStatus = new CriteriaDefinition(200, LanguageHelper.GetResource("Status"));
			soStatus.SetSearchCriteria(orderStatus);
			filters.Add(soStatus.PropertyName, soStatus);

			CriteriaDefinition invDate = new CriteriaDefinition(201, "Invoice Date");
			invDate.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("FilterByInvoiceDate"));
			filters.Add(invDate.PropertyName, invDate);

			CriteriaDefinition soDate = new CriteriaDefinition(202, "Order Date");
			soDate.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("FilterByOrderDate"));
			filters.Add(soDate.PropertyName, soDate);

			CriteriaDefinition soLoc = new CriteriaDefinition(203, "Location");
			soLoc.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardLocation("FilterBySoLocationId"));
			filters.Add(soLoc.PropertyName, soLoc);

			CriteriaDefinition soCustomer = new CriteriaDefinition(204, "Customer");
			soCustomer.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCustomer("FilterBySoCustomerId"));
			filters.Add(soCustomer.PropertyName, soCustomer);

			CriteriaDefinition soRequestedShipDate = new CriteriaDefinition(205, "Requested Ship Date");
			soRequestedShipDate.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("FilterByRequestedShipDate"));
			filters.Add(soRequestedShipDate.PropertyName, soRequestedShipDate);

			CriteriaDefinition soSalesRep = new CriteriaDefinition(206, "Sales Rep");
			soSalesRep.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterBySalesRep"));
			filters.Add(soSalesRep.PropertyName, soSalesRep);

			CriteriaDefinition soTaxCode = new CriteriaDefinition(207, "Taxing Scheme");
			// Entity criteria name the entity kind to pick from. The same tax code, payment terms
			// and pricing kinds recur in several sections, each with its own FilterBy name.
			soTaxCode.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.OrderTaxCode, "FilterBySoOrderTaxCodeId", true));
			filters.Add(soTaxCode.PropertyName, soTaxCode);

			CriteriaDefinition soDatePaid = new CriteriaDefinition(208, "Date Paid");
			soDatePaid.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("FilterByDatePaid"));
			filters.Add(soDatePaid.PropertyName, soDatePaid);

			CriteriaDefinition soPricingScheme = new CriteriaDefinition(209, "Pricing / Currency");
			soPricingScheme.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.PricingScheme, "FilterBySoPricingSchemeId", true));
			filters.Add(soPricingScheme.PropertyName, soPricingScheme);

			CriteriaDefinition soPaymentMethod = new CriteriaDefinition(210, "Payment Method");
			soPaymentMethod.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByPaymentMethod"));
			filters.Add(soPaymentMethod.PropertyName, soPaymentMethod);

			CriteriaDefinition soPaymentTerms = new CriteriaDefinition(211, "Payment Terms");
			soPaymentTerms.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.PaymentTerms, "FilterBySoPaymentTermsId", true));
			filters.Add(soPaymentTerms.PropertyName, soPaymentTerms);

			CriteriaDefinition soCustom1 = new CriteriaDefinitionCustomField(250, "SoCustom1", "SalesOrderCustomName1", "SalesOrderCustom1");
			soCustom1.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterBySoCustom1"));
			filters.Add(soCustom1.PropertyName, soCustom1);

			CriteriaDefinition soCustom2 = new CriteriaDefinitionCustomField(251, "SoCustom2", "SalesOrderCustomName2", "SalesOrderCustom2");
			soCustom2.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterBySoCustom2"));
			filters.Add(soCustom2.PropertyName, soCustom2);

			CriteriaDefinition soCustom3 = new CriteriaDefinitionCustomField(252, "SoCustom3", "SalesOrderCustomName3", "SalesOrderCustom3");
			soCustom3.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterBySoCustom3"));
			filters.Add(soCustom3.PropertyName, soCustom3);

			// PURCHASE ORDER CRITERIA
			CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti poStatus = new CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti(EnumPurchaseOrderStatus.List, "FilterByPoStatus");
			CriteriaDefinition poStatusDef = new CriteriaDefinition(300, LanguageHelper.GetResource("PO Status"));
			poStatusDef.SetSearchCriteria(poStatus);
			filters.Add(poStatusDef.PropertyName, poStatusDef);

			CriteriaDefinition poDate = new CriteriaDefinition(301, "PO Date");
			poDate.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("FilterByPoDate"));
			filters.Add(poDate.PropertyName, poDate);

			CriteriaDefinition poLoc = new CriteriaDefinition(302, "PO Location");
			poLoc.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardLocation("FilterByPoLocationId"));
			filters.Add(poLoc.PropertyName, poLoc);

			CriteriaDefinition poVendor = new CriteriaDefinition(303, "Vendor");
			poVendor.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardVendor("FilterByPoVendorId"));
			filters.Add(poVendor.PropertyName, poVendor);

			CriteriaDefinition poTaxCode = new CriteriaDefinition(304, "Taxing Scheme");
			poTaxCode.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.OrderTaxCode, "FilterByPoOrderTaxCodeId", true));
			filters.Add(poTaxCode.PropertyName, poTaxCode);

			CriteriaDefinition poDatePaid = new CriteriaDefinition(305, "PO Date Paid");
			poDatePaid.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("FilterByPoDatePaid"));
			filters.Add(poDatePaid.PropertyName, poDatePaid);

			CriteriaDefinition poPaymentTerms = new CriteriaDefinition(306, "Payment Terms");
			poPaymentTerms.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.PaymentTerms, "FilterByPoPaymentTermsId", true));
			filters.Add(poPaymentTerms.PropertyName, poPaymentTerms);

			CriteriaDefinition poCustom1 = new CriteriaDefinitionCustomField(350, "PoCustom1", "PurchaseOrderCustomName1", "PurchaseOrderCustom1");
			poCustom1.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByPoCustom1"));
			filters.Add(poCustom1.PropertyName, poCustom1);

			CriteriaDefinition poCustom2 = new CriteriaDefinitionCustomField(351, "PoCustom2", "PurchaseOrderCustomName2", "PurchaseOrderCustom2");
			poCustom2.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByPoCustom2"));
			filters.Add(poCustom2.PropertyName, poCustom2);

			CriteriaDefinition poCustom3 = new CriteriaDefinitionCustomField(352, "PoCustom3", "PurchaseOrderCustomName3", "PurchaseOrderCustom3");
			poCustom3.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByPoCustom3"));
			filters.Add(poCustom3.PropertyName, poCustom3);

			CriteriaDefinition poCurrency = new CriteriaDefinition(353, "Currency");
			// Purchase order and vendor currency use the currency-id factory. The customer balance
			// bounds at 401 and 402 use the currency-amount factory.
			poCurrency.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCurrencyId("FilterByPoCurrencyId"));
			filters.Add(poCurrency.PropertyName, poCurrency);

			// CUSTOMER CRITERIA
			CriteriaDefinition custLastOrderDate = new CriteriaDefinition(400, "Last Order Date");
			custLastOrderDate.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("FilterByLastOrderDate"));
			filters.Add(custLastOrderDate.PropertyName, custLastOrderDate);

			CriteriaDefinition custBalanceFrom = new CriteriaDefinition(401, "Balance From");
			custBalanceFrom.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCurrency("FilterByCustomerBalanceFrom"));
			filters.Add(custBalanceFrom.PropertyName, custBalanceFrom);

			CriteriaDefinition custBalanceTo = new CriteriaDefinition(402, "Balance To");
			custBalanceTo.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCurrency("FilterByCustomerBalanceTo"));
			filters.Add(custBalanceTo.PropertyName, custBalanceTo);

			CriteriaDefinition custPricingScheme = new CriteriaDefinition(403, "Pricing / Currency");
			custPricingScheme.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.PricingScheme, "FilterByCustomerPricingSchemeId", true));
			filters.Add(custPricingScheme.PropertyName, custPricingScheme);

			CriteriaDefinition custPaymentTerms = new CriteriaDefinition(404, "Payment Terms");
			custPaymentTerms.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.PaymentTerms, "FilterByCustomerPaymentTermsId", true));
			filters.Add(custPaymentTerms.PropertyName, custPaymentTerms);

			CriteriaDefinition custTaxingScheme = new CriteriaDefinition(405, "Taxing Scheme");
			custTaxingScheme.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.OrderTaxCode, "FilterByCustomerOrderTaxCodeId", true));
			filters.Add(custTaxingScheme.PropertyName, custTaxingScheme);

			CriteriaDefinition custCity = new CriteriaDefinition(406, "City");
			custCity.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCity"));
			filters.Add(custCity.PropertyName, custCity);
			
			CriteriaDefinition custState = new CriteriaDefinition(407, "State");
			custState.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByState"));
			filters.Add(custState.PropertyName, custState);
			
			CriteriaDefinition custPostalCode = new CriteriaDefinition(408, "Zip/Postal Code");
			custPostalCode.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByPostalCode"));
			filters.Add(custPostalCode.PropertyName, custPostalCode);
			
			CriteriaDefinition custCountry = new CriteriaDefinition(409, "Country");
			custCountry.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCountry"));
			filters.Add(custCountry.PropertyName, custCountry);

			CriteriaDefinition customerCustom1 = new CriteriaDefinitionCustomField(450, "CustomerCustom1", "CustomerCustomName1", "CustomerCustom1");
			customerCustom1.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCustomerCustom1"));
			filters.Add(customerCustom1.PropertyName, customerCustom1);

			CriteriaDefinition customerCustom2 = new CriteriaDefinitionCustomField(451, "CustomerCustom2", "CustomerCustomName2", "CustomerCustom2");
			customerCustom2.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCustomerCustom2"));
			filters.Add(customerCustom2.PropertyName, customerCustom2);

			CriteriaDefinition customerCustom3 = new CriteriaDefinitionCustomField(452, "CustomerCustom3", "CustomerCustomName3", "CustomerCustom3");
			customerCustom3.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCustomerCustom3"));
			filters.Add(customerCustom3.PropertyName, customerCustom3);

			CriteriaDefinition customerCustom4 = new CriteriaDefinitionCustomField(453, "CustomerCustom4", "CustomerCustomName4", "CustomerCustom4");
			customerCustom4.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCustomerCustom4"));
			filters.Add(customerCustom4.PropertyName, customerCustom4);

			CriteriaDefinition customerCustom5 = new CriteriaDefinitionCustomField(454, "CustomerCustom5", "CustomerCustomName5", "CustomerCustom5");
			customerCustom5.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCustomerCustom5"));
			filters.Add(customerCustom5.PropertyName, customerCustom5);

			CriteriaDefinition customerCustom6 = new CriteriaDefinitionCustomField(455, "CustomerCustom6", "CustomerCustomName6", "CustomerCustom6");
			customerCustom6.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCustomerCustom6"));
			filters.Add(customerCustom6.PropertyName, customerCustom6);

			CriteriaDefinition customerCustom7 = new CriteriaDefinitionCustomField(456, "CustomerCustom7", "CustomerCustomName7", "CustomerCustom7");
			customerCustom7.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCustomerCustom7"));
			filters.Add(customerCustom7.PropertyName, customerCustom7);

			CriteriaDefinition customerCustom8 = new CriteriaDefinitionCustomField(457, "CustomerCustom8", "CustomerCustomName8", "CustomerCustom8");
			customerCustom8.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCustomerCustom8"));
			filters.Add(customerCustom8.PropertyName, customerCustom8);

			CriteriaDefinition customerCustom9 = new CriteriaDefinitionCustomField(458, "CustomerCustom9", "CustomerCustomName9", "CustomerCustom9");
			customerCustom9.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCustomerCustom9"));
			filters.Add(customerCustom9.PropertyName, customerCustom9);

			CriteriaDefinition customerCustom10 = new CriteriaDefinitionCustomField(459, "CustomerCustom10", "CustomerCustomName10", "CustomerCustom10");
			customerCustom10.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCustomerCustom10"));
			filters.Add(customerCustom10.PropertyName, customerCustom10);


			// VENDOR CRITERIA
			CriteriaDefinition vendor = new CriteriaDefinition(500, "Vendor");
			vendor.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardVendor("FilterByVendorId"));
			filters.Add(vendor.PropertyName, vendor);

			CriteriaDefinition vendorPaymentTerms = new CriteriaDefinition(501, "Payment Terms");
			vendorPaymentTerms.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.PaymentTerms, "FilterByVendorPaymentTermsId", true));
			filters.Add(vendorPaymentTerms.PropertyName, vendorPaymentTerms);

			CriteriaDefinition vendorOrderTaxCode = new CriteriaDefinition(502, "Taxing Scheme");
			vendorOrderTaxCode.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.OrderTaxCode, "FilterByVendorOrderTaxCodeId", true));
			filters.Add(vendorOrderTaxCode.PropertyName, vendorOrderTaxCode);

			CriteriaDefinition vendorCurrency = new CriteriaDefinition(503, "Currency");
			vendorCurrency.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCurrencyId("FilterByVendorCurrencyId"));
			filters.Add(vendorCurrency.PropertyName, vendorCurrency);

			CriteriaDefinition vendorCustom1 = new CriteriaDefinitionCustomField(550, "VendorCustom1", "VendorCustomName1", "VendorCustom1");
			vendorCustom1.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByVendorCustom1"));
			filters.Add(vendorCustom1.PropertyName, vendorCustom1);

			CriteriaDefinition vendorCustom2 = new CriteriaDefinitionCustomField(551, "VendorCustom2", "VendorCustomName2", "VendorCustom2");
			vendorCustom2.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByVendorCustom2"));
			filters.Add(vendorCustom2.PropertyName, vendorCustom2);

			CriteriaDefinition vendorCustom3 = new CriteriaDefinitionCustomField(552, "VendorCustom3", "VendorCustomName3", "VendorCustom3");
			vendorCustom3.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByVendorCustom3"));
			filters.Add(vendorCustom3.PropertyName, vendorCustom3);

			CriteriaDefinition vendorCustom4 = new CriteriaDefinitionCustomField(553, "VendorCustom4", "VendorCustomName4", "VendorCustom4");
			vendorCustom4.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByVendorCustom4"));
			filters.Add(vendorCustom4.PropertyName, vendorCustom4);

			CriteriaDefinition vendorCustom5 = new CriteriaDefinitionCustomField(554, "VendorCustom5", "VendorCustomName5", "VendorCustom5");
			vendorCustom5.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByVendorCustom5"));
			filters.Add(vendorCustom5.PropertyName, vendorCustom5);

			CriteriaDefinition vendorCustom6 = new CriteriaDefinitionCustomField(555, "VendorCustom6", "VendorCustomName6", "VendorCustom6");
			vendorCustom6.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByVendorCustom6"));
			filters.Add(vendorCustom6.PropertyName, vendorCustom6);

			CriteriaDefinition vendorCustom7 = new CriteriaDefinitionCustomField(556, "VendorCustom7", "VendorCustomName7", "VendorCustom7");
			vendorCustom7.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByVendorCustom7"));
			filters.Add(vendorCustom7.PropertyName, vendorCustom7);

			CriteriaDefinition vendorCustom8 = new CriteriaDefinitionCustomField(557, "VendorCustom8", "VendorCustomName8", "VendorCustom8");
			vendorCustom8.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByVendorCustom8"));
			filters.Add(vendorCustom8.PropertyName, vendorCustom8);

			CriteriaDefinition vendorCustom9 = new CriteriaDefinitionCustomField(558, "VendorCustom9", "VendorCustomName9", "VendorCustom9");
			vendorCustom9.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByVendorCustom9"));
			filters.Add(vendorCustom9.PropertyName, vendorCustom9);

			CriteriaDefinition vendorCustom10 = new CriteriaDefinitionCustomField(559, "VendorCustom10", "VendorCustomName10", "VendorCustom10");
			vendorCustom10.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByVendorCustom10"));
			filters.Add(vendorCustom10.PropertyName, vendorCustom10);


			// INVENTORY CRITERIA
			CriteriaDefinition invLoc = new CriteriaDefinition(600, "Location");
			invLoc.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardLocation("FilterByInvLocationId"));
			filters.Add(invLoc.PropertyName, invLoc);

			CriteriaDefinition invSubloc = new CriteriaDefinition(601, "Sublocation");
			invSubloc.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByInvSublocation"));
			filters.Add(invSubloc.PropertyName, invSubloc);

			CriteriaDefinition invMovementDate = new CriteriaDefinition(602, "Inventory Movement Date");
			invMovementDate.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("FilterByInventoryMovementDate"));
			filters.Add(invMovementDate.PropertyName, invMovementDate);

			CriteriaDefinition invUser = new CriteriaDefinition(603, "User");
			invUser.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.User, "FilterByUserId", true));
			filters.Add(invUser.PropertyName, invUser);

			// Movement types come from the inventory batch type enum list and allow several to be
			// selected at once.
			CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti movementType = new CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti(EnumInventoryBatchType.List, "FilterByTransactionType");
			CriteriaDefinition movementTypeDef = new CriteriaDefinition(604, LanguageHelper.GetResource("Movement Type"));
			movementTypeDef.SetSearchCriteria(movementType);
			filters.Add(movementTypeDef.PropertyName, movementTypeDef);

			// COUNT SHEET CRITERIA
			CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti csStatus = new CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti(EnumCountSheetStatus.List, "FilterByCsStatus");
			CriteriaDefinition csStatusDef = new CriteriaDefinition(700, LanguageHelper.GetResource("Status"));
			csStatusDef.SetSearchCriteria(csStatus);
			filters.Add(csStatusDef.PropertyName, csStatusDef);

			CriteriaDefinition csStartedDate = new CriteriaDefinition(701, "Started Date");
			csStartedDate.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("FilterByCsStartedDate"));
			filters.Add(csStartedDate.PropertyName, csStartedDate);

			CriteriaDefinition csCompletedDate = new CriteriaDefinition(702, "Completed Date");
			csCompletedDate.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("FilterByCsCompletedDate"));
			filters.Add(csCompletedDate.PropertyName, csCompletedDate);

			CriteriaDefinition csCountedBy = new CriteriaDefinition(703, "Counted By");
			csCountedBy.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("FilterByCsCountedBy"));
			filters.Add(csCountedBy.PropertyName, csCountedBy);

			// The dictionary is created fresh on every call. Callers can keep or discard entries
			// without affecting later calls.
			return filters;
		}

		private void searchCriteriaManager_SearchTriggered(SearchCriteriaManager sender)
		{
		}
		

		/// <summary>
		/// Aligns the label to the left and stretches the control to the right edge of its parent.
		/// </summary>
		private void TidyHorizontalSpacing(Label label, Control c)
		{
			Label[] labels = new Label[] { label };
			TidyHorizontalSpacing(labels, new Control[] { c });
		}

		/// <summary>
		/// Aligns the labels to the left and stretches the controls to the right edge of their parent.
		/// </summary>
		private void TidyHorizontalSpacing(Label[] labels, Control[] controls)
		{
			// Max throws on an empty array, so callers must pass at least one label. Using
			// PreferredWidth means the widest text, not the current Width, sets the column.
			int maxLabelWidth = labels.Max(x => x.PreferredWidth);
			foreach (Label l in labels)
			{
				l.Location = new Point(0, l.Location.Y);
				// A label wider than its text is trimmed to the widest preferred width, so no
				// label overlaps the controls.
				if (l.Width > maxLabelWidth)
				{
					l.Width = maxLabelWidth;
				}
			}
			int leftPadding = 3;
			// Each control needs a parent, which is why every SetOptions method adds its controls
			// to the panel before calling here. For example, with label widths 80 and 55 and a
			// parent 236 wide, controls start at x = 83 and get width 153.
			foreach (Control c in controls)
			{
				c.Location = new Point(maxLabelWidth + leftPadding, c.Location.Y);
				c.Width = c.Parent.Width - c.Location.X;
			}
		}

		/// <summary>
		/// Builds the single-row option for the averaging period: a text box bound to OptionNumDays
		/// with a tooltip on its label.
		/// </summary>
		private int SetOptionsInventoryDuration(Panel panel, BindingSource reportParamBindingSource)
		{
			CtrlStyledTextBox textbox = new CtrlStyledTextBox
			{
				Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right),
				BorderColor = System.Drawing.Color.LightGray,
				BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle,
				ConvertEnterToTab = true,
				ConvertEnterToTabForDialogs = false
			};
			// The final true turns on formatting, so the text is converted to and from the
			// property's type.
			textbox.DataBindings.Add(new System.Windows.Forms.Binding("Text", reportParamBindingSource, "OptionNumDays", true));
			// errorProvider1 uses reportParamBindingSource as its data source, so validation
			// errors on OptionNumDays show an icon to the left of this box.
			errorProvider1.SetIconAlignment(textbox, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			// The designer-style location and size are provisional. TidyHorizontalSpacing
			// repositions the box and stretches its width.
			textbox.Location = new System.Drawing.Point(129, 9);
			textbox.Name = "OptionNumDays";
			textbox.Size = new System.Drawing.Size(57, 20);
			textbox.TabIndex = 0;
			visualTipProvider1.SetVisualTip(textbox, new Skybound.VisualTips.VisualTip());
			// 
			// label11
			// 
			Label lbl = new System.Windows.Forms.Label();
			lbl.AutoSize = true;
			lbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lbl.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			lbl.Location = new System.Drawing.Point(0, 11);
			lbl.Name = "label11";
			lbl.Size = new System.Drawing.Size(121, 13);
			lbl.TabIndex = 25;
			lbl.Text = UILanguage.GetUpdatedResource("Averaging Period (Days)");
			var vt2 = new Skybound.VisualTips.VisualTip();
			vt2.Text = UILanguage.GetUpdatedResource("How many days to look back to average how quickly a product is selling.");
			visualTipProvider1.SetVisualTip(lbl, vt2);
			panel.Controls.Add(lbl);
			panel.Controls.Add(textbox);
			// Runs after both controls are on the panel, because it reads the box's parent width.
			TidyHorizontalSpacing(lbl, textbox);
			// One row of controls needs 35 pixels. InitOptionsPanel adds this to the options
			// header height.
			return 35;
		}

		/// <summary>
		/// Single checkbox bound to OptionShowOnlyOverdue. The caller passes the
		/// reportParamBindingSource field, so the parameter and this.reportParamBindingSource are
		/// the same object here.
		/// </summary>
		private int SetOptionsSalesOrderPayment(Panel panel, BindingSource reportParamBindingSource)
		{
			// Checked = true is only the state before binding. Once the binding reads param, the
			// box shows param's value.
			CtrlStyledCheckBox cb = new CtrlStyledCheckBox
			{
				AutoSize = true,
				Checked = true,
				CheckState = System.Windows.Forms.CheckState.Checked,
				DataBindings = { new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "OptionShowOnlyOverdue", true) },
				FlatStyle = System.Windows.Forms.FlatStyle.Flat,
				ForeColor = System.Drawing.Color.Black,
				Location = new System.Drawing.Point(174, 13),
				Size = new System.Drawing.Size(11, 11),
				UseVisualStyleBackColor = true
			};

			// 
			// label5
			// 
			Label lbl = new System.Windows.Forms.Label();
			lbl.AutoSize = true;
			lbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lbl.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			lbl.Location = new System.Drawing.Point(0, 11);
			lbl.Size = new System.Drawing.Size(102, 13);
		    lbl.Text = UILanguage.GetUpdatedResource("Show Only Overdue");
			var vt2 = new Skybound.VisualTips.VisualTip();
			vt2.Text = UILanguage.GetUpdatedResource("Only show unpaid orders that are past the payment due date.");
			visualTipProvider1.SetVisualTip(lbl, vt2);
			panel.Controls.Add(lbl);
			panel.Controls.Add(cb);
			TidyHorizontalSpacing(lbl, cb);
			// Same 35-pixel single row as every checkbox option.
			return 35;
		}
				
		/// <summary>
		/// Single checkbox bound to OptionShowOnlyOutstanding, laid out the same way as the other
		/// checkbox options.
		/// </summary>
		private int SetOptionsBackOrder(Panel panel, BindingSource reportParamBindingSource)
		{
			// 
			// OptionShowOnlyOutstanding
			// 
			CtrlStyledCheckBox cb = new CtrlStyledCheckBox();
			cb.AutoSize = true;
			cb.Checked = true;
			cb.CheckState = System.Windows.Forms.CheckState.Checked;
			cb.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "OptionShowOnlyOutstanding", true));
			cb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cb.ForeColor = System.Drawing.Color.Black;
			cb.Location = new System.Drawing.Point(174, 13);
			cb.Size = new System.Drawing.Size(11, 11);
			cb.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			Label lbl = new System.Windows.Forms.Label();
			lbl.AutoSize = true;
			lbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lbl.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			lbl.Location = new System.Drawing.Point(0, 11);
			lbl.Size = new System.Drawing.Size(102, 13);
		    lbl.Text = UILanguage.GetUpdatedResource("Show Only Outstanding");
			var vt2 = new Skybound.VisualTips.VisualTip();
			vt2.Text = UILanguage.GetUpdatedResource("Only show outstanding items needing to be shipped.");
			visualTipProvider1.SetVisualTip(lbl, vt2);
			panel.Controls.Add(lbl);
			panel.Controls.Add(cb);
			TidyHorizontalSpacing(lbl, cb);
			return 35;
		}
		
		/// <summary>
		/// Single checkbox bound to OptionShowOnlyDue. The label's caption and tooltip describe
		/// customers who owe money.
		/// </summary>
		private int SetOptionsCustomerPayment(Panel panel, BindingSource reportParamBindingSource)
		{
			// 
			// OptionShowOnlyDue
			// 
			CtrlStyledCheckBox cb = new CtrlStyledCheckBox();
			cb.AutoSize = true;
			cb.Checked = true;
			cb.CheckState = System.Windows.Forms.CheckState.Checked;
			cb.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "OptionShowOnlyDue", true));
			cb.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			cb.ForeColor = System.Drawing.Color.Black;
			cb.Location = new System.Drawing.Point(174, 13);
			cb.Size = new System.Drawing.Size(11, 11);
			cb.UseVisualStyleBackColor = true;
			// 
			// label5
			// 
			Label lbl = new System.Windows.Forms.Label();
			lbl.AutoSize = true;
			lbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lbl.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			lbl.Location = new System.Drawing.Point(0, 11);
			lbl.Size = new System.Drawing.Size(102, 13);
		    lbl.Text = UILanguage.GetUpdatedResource("Show Only Owing");
			var vt2 = new Skybound.VisualTips.VisualTip();
			vt2.Text = UILanguage.GetUpdatedResource("Only show customers who owe you money.");
			visualTipProvider1.SetVisualTip(lbl, vt2);
			panel.Controls.Add(lbl);
			panel.Controls.Add(cb);
			TidyHorizontalSpacing(lbl, cb);
			return 35;
		}
		
		/// <summary>
		/// Pricing scheme combo bound to OptionPricingSchemeId. It is used for the vendor product
		/// list and both inventory report types.
		/// </summary>
		private int SetOptionsVendorProductList(Panel panel, BindingSource reportParamBindingSource)
		{
			CtrlEntityComboBox cb = new CtrlEntityComboBox
			{
				Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)),
				AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend,
				AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems,
				BorderColor = System.Drawing.Color.LightGray,
				DataBindings = { new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "OptionPricingSchemeId", true) },
				DisplayAllForNull = false,
				DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList,
				EntityType = EnumEntities.Enum.PricingScheme,
				FlatStyle = System.Windows.Forms.FlatStyle.Flat,
				FormattingEnabled = true,
				HasAddNew = false,
				Location = new System.Drawing.Point(80, 8),
				Nullable = true,
				Size = new System.Drawing.Size(106, 21)
			};
			// Loads the pricing schemes into the combo before it is shown. The bound SelectedValue
			// can only select an id that is in the list.
			cb.RefreshDataSource();
			Label lbl = new System.Windows.Forms.Label();
			lbl.AutoSize = true;
			lbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lbl.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			lbl.Location = new System.Drawing.Point(0, 11);
			lbl.Size = new System.Drawing.Size(81, 13);
			lbl.Text = UILanguage.GetUpdatedResource("Pricing / Currency");
			var vt2 = new Skybound.VisualTips.VisualTip();
			vt2.Text = UILanguage.GetUpdatedResource("Set the pricing scheme (including the currency) under which to show our prices for products.");
			visualTipProvider1.SetVisualTip(lbl, vt2);
			panel.Controls.Add(lbl);
			panel.Controls.Add(cb);
			TidyHorizontalSpacing(lbl, cb);
			return 35;
		}

		/// <summary>
		/// Single checkbox bound to OptionOnlyReorder, limiting the report to products below their
		/// re-order point.
		/// </summary>
		private int SetOptionsReorder(Panel panel, BindingSource reportParamBindingSource)
		{
			CtrlStyledCheckBox cb = new CtrlStyledCheckBox
			{
				AutoSize = true,
				Checked = true,
				CheckState = System.Windows.Forms.CheckState.Checked,
				DataBindings = { new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "OptionOnlyReorder", true) },
				FlatStyle = System.Windows.Forms.FlatStyle.Flat,
				ForeColor = System.Drawing.Color.Black,
				Location = new System.Drawing.Point(174, 13),
				Size = new System.Drawing.Size(11, 11),
				UseVisualStyleBackColor = true
			};
			// 
			// label5
			// 
			Label lbl = new System.Windows.Forms.Label();
			lbl.AutoSize = true;
			lbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lbl.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			lbl.Location = new System.Drawing.Point(0, 11);
			lbl.Size = new System.Drawing.Size(102, 13);
            lbl.Text = UILanguage.GetUpdatedResource("Only Show Products to Reorder");
			var vt2 = new Skybound.VisualTips.VisualTip();
            vt2.Text = UILanguage.GetUpdatedResource("Only show products with quantity on hand less than their re-order point.");
			visualTipProvider1.SetVisualTip(lbl, vt2);
			panel.Controls.Add(lbl);
			panel.Controls.Add(cb);
			TidyHorizontalSpacing(lbl, cb);
			return 35;
		}
		
		/// <summary>
		/// Single checkbox bound to OptionIncludeZeroes, which decides whether product and location
		/// pairs with no stock appear.
		/// </summary>
		private int SetOptionsInventoryByLocation(Panel panel, BindingSource reportParamBindingSource)
		{
			CtrlStyledCheckBox cb = new CtrlStyledCheckBox
			{
				AutoSize = true,
				Checked = true,
				CheckState = System.Windows.Forms.CheckState.Checked,
				DataBindings = { new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "OptionIncludeZeroes", true) },
				FlatStyle = System.Windows.Forms.FlatStyle.Flat,
				ForeColor = System.Drawing.Color.Black,
				Location = new System.Drawing.Point(174, 13),
				Size = new System.Drawing.Size(11, 11),
				UseVisualStyleBackColor = true
			};
			// 
			// label5
			// 
			Label lbl = new System.Windows.Forms.Label();
			lbl.AutoSize = true;
			lbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lbl.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			lbl.Location = new System.Drawing.Point(0, 11);
			lbl.Size = new System.Drawing.Size(102, 13);
            lbl.Text = UILanguage.GetUpdatedResource("Include Zero Quantities");
			var vt2 = new Skybound.VisualTips.VisualTip();
            vt2.Text = UILanguage.GetUpdatedResource("Check this to include all products and locations in the report, even if that product isn't currently stored in the location");
			visualTipProvider1.SetVisualTip(lbl, vt2);
			panel.Controls.Add(lbl);
			panel.Controls.Add(cb);
			TidyHorizontalSpacing(lbl, cb);
			return 35;
		}
		
		/// <summary>
		/// Two-row layout: a pricing scheme combo and a nullable percentage box bound to
		/// OptionDiscountPercentage. The two labels are aligned together.
		/// </summary>
		private int SetOptionsPriceList(Panel panel, BindingSource reportParamBindingSource)
		{
			CtrlEntityComboBox cb = new CtrlEntityComboBox
			{
				Anchor = (((System.Windows.Forms.AnchorStyles.Top
								| System.Windows.Forms.AnchorStyles.Left)
							| System.Windows.Forms.AnchorStyles.Right)),
				AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend,
				AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems,
				BorderColor = System.Drawing.Color.LightGray,
				DataBindings = { new System.Windows.Forms.Binding("SelectedValue", reportParamBindingSource, "OptionPricingSchemeId", true) },
				DisplayAllForNull = false,
				DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList,
				EntityType = EnumEntities.Enum.PricingScheme,
				FlatStyle = System.Windows.Forms.FlatStyle.Flat,
				FormattingEnabled = true,
				HasAddNew = false,
				Location = new System.Drawing.Point(91, 8),
				Nullable = true,
				Size = new System.Drawing.Size(95, 21)
			};
			// Fills the combo before the binding selects OptionPricingSchemeId.
			cb.RefreshDataSource();
			// Unlike the other option labels these have a fixed 110-pixel size with AutoEllipsis.
			// TidyHorizontalSpacing can still trim them to the widest text.
			Label lbl = new System.Windows.Forms.Label
			{
				AutoEllipsis = true,
				Font = new System.Drawing.Font("Arial", 8.5F),
				ForeColor = System.Drawing.Color.FromArgb(90, 90, 90),
				Size = new System.Drawing.Size(110, 15),
				Location = new System.Drawing.Point(0, 11),
				Text = UILanguage.GetUpdatedResource("Pricing / Currency")
			};
			var vt2 = new Skybound.VisualTips.VisualTip();
			vt2.Text = UILanguage.GetUpdatedResource("Set the pricing scheme under which to show our prices for products.");
			visualTipProvider1.SetVisualTip(lbl, vt2);

			CtrlPercentage helper = new CtrlPercentage();
			Label miscHelp = new System.Windows.Forms.Label
			{
				AutoEllipsis = true,
				Font = new System.Drawing.Font("Arial", 8.5F),
				ForeColor = System.Drawing.Color.FromArgb(90, 90, 90),
				Size = new System.Drawing.Size(110, 15),
				Location = new System.Drawing.Point(0, 37),
				Text = UILanguage.GetUpdatedResource("Discount")
			};
			var vt3 = new Skybound.VisualTips.VisualTip();
			vt3.Text = UILanguage.GetUpdatedResource("A discount percentage to be applied to the prices in this report.");
			visualTipProvider1.SetVisualTip(miscHelp, vt3);
			helper.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right);
			helper.BorderColor = System.Drawing.Color.LightGray;
			helper.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			// Binds NullableValue with Nullable set, so an empty box maps to a null discount
			// rather than zero.
			helper.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", reportParamBindingSource, "OptionDiscountPercentage", true));
			helper.Location = new System.Drawing.Point(91, 35);
			helper.Nullable = true;
			helper.Size = new System.Drawing.Size(95, 20);
			helper.TabIndex = 1;
			helper.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			panel.Controls.Add(lbl);
			panel.Controls.Add(cb);
			panel.Controls.Add(miscHelp);
			panel.Controls.Add(helper);
			// Aligning both labels in one call puts the combo and the percentage box at the same
			// x, just past the wider of the two captions.
			TidyHorizontalSpacing(new Label[] { lbl, miscHelp }, new Control[] { cb, helper });			
			// Two rows at 35 pixels each.
			return 70;
		}
		
		/// <summary>
		/// Single checkbox bound to OptionShowInactiveCustomers. Only CheckState is preset, and the
		/// binding replaces it with param's value.
		/// </summary>
		private int SetOptionsCustomerList(Panel panel, BindingSource reportParamBindingSource)
		{
			CtrlStyledCheckBox cb = new CtrlStyledCheckBox
			{
				AutoSize = true,
				CheckState = System.Windows.Forms.CheckState.Checked,
				DataBindings = { new System.Windows.Forms.Binding("Checked", this.reportParamBindingSource, "OptionShowInactiveCustomers", true) },
				FlatStyle = System.Windows.Forms.FlatStyle.Flat,
				ForeColor = System.Drawing.Color.Black,
				Location = new System.Drawing.Point(174, 13),
				Size = new System.Drawing.Size(11, 11),
				UseVisualStyleBackColor = true
			};

			Label lbl = new System.Windows.Forms.Label();
			lbl.AutoSize = true;
			lbl.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			lbl.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			lbl.Location = new System.Drawing.Point(0, 11);
			lbl.Size = new System.Drawing.Size(102, 13);
		    lbl.Text = UILanguage.GetUpdatedResource("Show Inactive Customers");
			var vt2 = new Skybound.VisualTips.VisualTip();
			vt2.Text = UILanguage.GetUpdatedResource("Also include customers who are no longer active (deactivated).");
			visualTipProvider1.SetVisualTip(lbl, vt2);
			panel.Controls.Add(lbl);
			panel.Controls.Add(cb);
			TidyHorizontalSpacing(lbl, cb);
			return 35;
		}

		/// <summary>
		/// Called whenever the search criteria area changes height. It resizes the filter splitter
		/// and lines up the compact generate button.
		/// </summary>
		private void searchCriteriaManager_UpdateSearchCriteriaSpace(object sender, SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs args)
		{
			// Adds 30 pixels to the criteria's total height. For example, criteria totalling 120
			// pixels give a splitter distance of 150.
			this.ctrlFilterListingSplitPanel.SplitterDistance = args.TotalHeight + 30;
			if (searchCriteriaManager.CurrentSearchCriteria.Count > 0)
			{
				// With at least one criterion, the button takes the width of the first criterion's
				// value control, so the two line up.
				bttnGenerateReport.Width = searchCriteriaManager.CurrentSearchCriteria[0].ValueControl.Width;
			}
			// Enforces a 120-pixel minimum, so a narrow value control or no criteria never shrinks
			// the button below that.
			if (bttnGenerateReport.Width < 120)
				bttnGenerateReport.Width = 120;
			// Right-aligns the button in its parent. For example, a 236-wide parent and a 120-wide
			// button put it at x = 116.
			bttnGenerateReport.Location = new Point(bttnGenerateReport.Parent.Width - bttnGenerateReport.Width, bttnGenerateReport.Location.Y);
		}
		
		// ADD SEARCH CRITERIA
		private void lnkAddSearchCriteria_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Always adds the first definition in AllSearchCriteria, so that list must hold at
			// least one entry. Its order follows param.GetFilterByOptions.
			searchCriteriaManager.AddCriteriaInstance(this.searchCriteriaManager.AllSearchCriteria[0]);
		}		

		#endregion

		// ////////////////////////
		// EVENT HANDLERS
		// ////////////////////////
		#region EVENT HANDLERS


		private void ctrlMoreLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Switches to the full Display section. The compact generate button and More link are
			// hidden.
			ShowFullOptions(true);

		}

		private void ctrlLessLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Returns to compact mode, showing only the generate button and the More link.
			ShowFullOptions(false);
		}

		/// <summary>
		/// The two panels are always set opposite to each other. The disabled panel is also
		/// collapsed, so its hidden controls cannot take focus or respond to mnemonics.
		/// </summary>
		private void ShowFullOptions(bool showFullOptions)
		{
			this.showFullOptions = showFullOptions;
			splitContainerMoreLess.Panel1.Enabled = !showFullOptions;
			splitContainerMoreLess.Panel2.Enabled = showFullOptions;
			splitContainerMoreLess.Panel1Collapsed = showFullOptions;
			splitContainerMoreLess.Panel2Collapsed = !showFullOptions;
		}
		#endregion

		// ////////////////////////////////
		// INTERFACE PARAM DEPENDENT CLIENT
		// ////////////////////////////////
		#region INTERFACE PARAM DEPENDENT CLIENT


		public void RefreshUIFromCompanyOrPersonalOptions()
		{
			// Company or personal option changes can alter the available columns and their decimal
			// places, so only the column lists are rebuilt.
			RefreshReportColumns();
		}

		/// <summary>
		/// Explicit implementation that forwards to Control.IsDisposed.
		/// </summary>
		bool IControlByOptions.IsDisposed
		{
			get { return base.IsDisposed; }
		}
		#endregion

		/// <summary>
		/// Copies the state held only in param into the controls that are not data-bound: More/Less
		/// mode, which criteria are shown and their values, the columns, and orientation.
		/// </summary>
		public override void PushDataParamToUi()
		{
			this.ShowFullOptions(param.ShowFullOptions);
			// The shown set is replaced before values are pulled, so every criterion named by
			// param exists when Pull fills it.
			this.searchCriteriaManager.ClearAndSetSearchCriteria(param.ShownSearchCriteria);
			this.searchCriteriaManager.Pull(param);
			ctrlDropdownReportParamColumns1.SelectedValues = param.GetShownColumns();
			PushDataParamToUiOrientation();
		}

		/// <summary>
		/// Sets both radio buttons explicitly, so the pair always reflects param.IsLandscape.
		/// </summary>
		private void PushDataParamToUiOrientation()
		{
			radioButtonLandscape.Checked = param.IsLandscape;
			radioButtonPortrait.Checked = !param.IsLandscape;
		}

		/// <summary>
		/// Reverse of PushDataParamToUi. Must run before validating a saved or generated report,
		/// because these values live only in the controls until now.
		/// </summary>
		public override void PushDataUiToParam()
		{
            // Criterion values are written first. Which criteria are shown is recorded separately
            // on the next lines.
            searchCriteriaManager.Push(param);
			param.ShowFullOptions = this.showFullOptions;
			param.ShownSearchCriteria = this.searchCriteriaManager.GetSelectedSearchCriteria();
			param.UpdateShownColumns(ctrlDropdownReportParamColumns1.SelectedValues);
            PushDataUiToParamOrientation();
		}

        private void PushDataUiToParamOrientation()
        {
            // Only the landscape button is read. Portrait is implied when it is unchecked.
            param.IsLandscape = radioButtonLandscape.Checked;
        }

		/// <summary>
		/// The save button always performs a manual save. It clears auto-save and rebuilds the
		/// reports menu afterwards.
		/// </summary>
		private void bttnSaveReportSettings_Click(object sender, EventArgs e)
		{
			SaveReportSettings(true);
		}

		/// <summary>
		/// Saves param after copying the UI into it. If saving throws, param is replaced by a
		/// snapshot taken before this call. The controls are rebound in every case.
		/// </summary>
		public void SaveReportSettings(bool manualSave)
		{
            // Binding notifications stay off while param is changed and saved, so the controls do
            // not refresh mid-save. The finally block turns them back on.
            reportParamBindingSource.RaiseListChangedEvents = false;
            // Commits any pending edit in the bound controls to param before it is snapshotted.
            reportParamBindingSource.EndEdit();
            IReportParam currentParam = param;
            // The snapshot is taken before IsAutoSave is cleared and before the UI is pushed. A
            // failed save therefore restores exactly the pre-call state.
            IReportParam clone = currentParam.CloneReportParam();
            if (manualSave) { currentParam.IsAutoSave = false; }
            try
            {
				this.PushDataUiToParam();
                currentParam.SaveReportParam();
                param = currentParam;
                // Clearing the snapshot on success keeps the finally block from restoring it.
                clone = null;
            }
            catch (System.Exception ex)
            {
                if (clone != null)
                {
                    // On failure the snapshot becomes the live parameter object. The UI edits
                    // pushed during this call are discarded when RebindParam runs.
                    param = clone;
                }
                clone = null;
                log.Error(ex);
				// Failures during auto-save are only logged, so a report generation is not
				// interrupted by a dialog.
				if (manualSave)
				{
					StandardExceptionHandler.PublicInstance.HandleException(ex);
				}
            }
            finally
            {
                if (clone != null)
                {
                    param = clone;
                }
                reportParamBindingSource.RaiseListChangedEvents = true;
                // Rebinds whichever object is now in param, the saved one or the restored
                // snapshot. All controls and the save button text then match it.
                RebindParam(param);
            }
            // Runs whether or not the save succeeded. For manual saves the saved report list is
            // refreshed and the Reports submenu rebuilt.
            if (manualSave)
            {
				SavedReportSettings.OnRefreshReports();
                FmNewRootWindow.Instance.ReBuildSubmenuUI(FmNewRootWindow.Module.Reports);
            }			
		}

        /// <summary>
        /// A null argument leaves everything unchanged. Otherwise the steps run in order: swap the
        /// data source, rebuild columns for the new param, re-read bindings, push unbound state,
        /// then update the save button.
        /// </summary>
        public override void RebindParam(IReportParam param)
		{
			if (param==null) { return; }	// nothing to rebind
			this.param = param;
			reportParamBindingSource.DataSource = this.param;
			// Runs after this.param is replaced, because RefreshReportColumns passes param to the
			// info to compute enabled columns.
			RefreshReportColumns();
			reportParamBindingSource.ResetBindings(false);
			PushDataParamToUi();
			UpdateSaveButtonText();
		}

		/// <summary>
		/// The text comes from the base class's GetSaveButtonText. RebindParam refreshes it after
		/// every rebind.
		/// </summary>
		public void UpdateSaveButtonText()
		{
			bttnSaveReportSettings.Text = GetSaveButtonText();
		}

		/// <summary>
		/// When the filter panel is resized, the manager lays its criteria out again to the new
		/// width.
		/// </summary>
		private void ctrlCustomPanel2_SizeChanged(object sender, EventArgs e)
		{
			this.searchCriteriaManager.UpdateLayoutWidth();

		}

		#region Component Designer generated code

		/// <summary>
		/// Owns the binding sources, error provider and tooltip provider, plus the search criteria
		/// manager added in InitSearchCriteriaManager. Dispose releases them all.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Top split, holding the filters above and everything else below. Its splitter distance is
		/// driven by searchCriteriaManager_UpdateSearchCriteriaSpace.
		/// </summary>
		private CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
		/// <summary>
		/// Options above, More/Less and Display below. InitOptionsPanel sets its splitter distance
		/// or collapses the options panel.
		/// </summary>
		private CtrlStyledSplitContainer splitContainer4;
		private CtrlStyledSplitContainer splitContainerFilterBy;
		private System.Windows.Forms.Label label7;
		/// <summary>
		/// Host panel for the search criteria. Its SizeChanged handler relays width changes to the
		/// manager.
		/// </summary>
		private CtrlCustomPanel ctrlCustomPanel2;
		private CtrlStyledSplitContainer splitContainer1;
		private CtrlStyledSplitContainer splitContainerDisplay;
		private System.Windows.Forms.Label label18;
		private CtrlCustomPanel ctrlCustomPanel1;
		private CtrlStyledTextBox ctrlReportDescription;
		private System.Windows.Forms.Label label19;
		private CtrlStyledTextBox ctrlReportTitle;
		private System.Windows.Forms.Label label20;
		/// <summary>
		/// The three sort combos and the group combo are bound to SortBy3, SortBy2, GroupBy and
		/// SortBy1, and display DisplayText with Value as the stored value.
		/// </summary>
		private CtrlNullableComboBox ctrlSortBy3;
		private CtrlNullableComboBox ctrlSortBy2;
		private CtrlNullableComboBox ctrlGroupBy;
		private CtrlNullableComboBox ctrlSortBy1;
		private System.Windows.Forms.Label label22;
		private System.Windows.Forms.Label label23;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label label28;
		/// <summary>
		/// Single binding source for param. The designer controls and the option controls created
		/// at run time all bind through it.
		/// </summary>
		private System.Windows.Forms.BindingSource reportParamBindingSource;
		private System.Windows.Forms.BindingSource sortByColumnsBindingSource1;
		private System.Windows.Forms.BindingSource groupByBindingSource;
		private System.Windows.Forms.BindingSource sortByColumnsBindingSource3;
		private System.Windows.Forms.BindingSource sortByColumnsBindingSource2;
		private System.Windows.Forms.Label label8;
		/// <summary>
		/// Tooltip provider used by the designer and by every SetOptions method for label hints.
		/// </summary>
		private TooltipBase visualTipProvider1;
		private System.Windows.Forms.Label label1;
		private CtrlCustomPanel ctrlCustomPanel3;
		private CtrlEntityComboBox ctrlPricingScheme;
		private System.Windows.Forms.Label label2;
		/// <summary>
		/// Panel1 holds the compact generate button and the More link. Panel2 holds the full
		/// Display section, and ShowFullOptions toggles between them.
		/// </summary>
		private CtrlStyledSplitContainer splitContainerMoreLess;
		/// <summary>
		/// The compact generate button. OnUpdateSearchCriteriaSpace resizes and right-aligns it.
		/// </summary>
		private CtrlStyledButton bttnGenerateReport;
		/// <summary>
		/// Its Panel1 is the "Options" header. Its height is added to the option rows in
		/// InitOptionsPanel.
		/// </summary>
		private CtrlStyledSplitContainer splitContainerOptions;
		private System.Windows.Forms.Label label9;
		/// <summary>
		/// Host panel for the option controls created by the SetOptions methods.
		/// </summary>
		private CtrlCustomPanel ctrlCustomPanel4;
		/// <summary>
		/// Its data source is reportParamBindingSource, so validation errors on param appear beside
		/// any control bound to that property.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;
		private System.ServiceProcess.ServiceController serviceController1;
		/// <summary>
		/// Not data-bound. Its SelectedValues are set from param.GetShownColumns and read back with
		/// UpdateShownColumns.
		/// </summary>
		private CtrlDropdownReportParamColumns ctrlDropdownReportParamColumns1;
		private CtrlLinkLabel ctrlMoreLink;
		/// <summary>
		/// Second generate button, inside the Display section. It shares the click handler and is
		/// relabelled together with bttnGenerateReport.
		/// </summary>
		private CtrlStyledButton ctrlStyledButton1;
		private CtrlLinkLabel ctrlLessLabel;
		private CtrlStyledButton bttnSaveReportSettings;
		/// <summary>
		/// Orientation radio buttons, synced by hand with param.IsLandscape rather than through
		/// bindings.
		/// </summary>
		private System.Windows.Forms.RadioButton radioButtonPortrait;
		private System.Windows.Forms.RadioButton radioButtonLandscape;
		private System.Windows.Forms.Label label3;

		/// <summary>
		/// Disposing components also disposes the search criteria manager registered in
		/// InitSearchCriteriaManager.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the nested split containers and binds title, description, sort and group
		/// controls. It runs first in the constructor, when reportParamBindingSource is typed to
		/// IReportParam but holds no instance until the constructor assigns param.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip21 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip23 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip24 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip25 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip26 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip27 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip28 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip29 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip30 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip31 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip32 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip33 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip34 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip35 = new Skybound.VisualTips.VisualTip();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlGenericReportSidebar));
			Skybound.VisualTips.VisualTip visualTip36 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip37 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip38 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip39 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip40 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip41 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip42 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip43 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip44 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip45 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip46 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip47 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip48 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip49 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.VisualTip visualTip50 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip51 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip52 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip53 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip54 = new Skybound.VisualTips.VisualTip();
			this.ctrlFilterListingSplitPanel = new CtrlStyledSplitContainer();
			this.splitContainerFilterBy = new CtrlStyledSplitContainer();
			this.label7 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel2 = new CtrlCustomPanel();
			this.splitContainer4 = new CtrlStyledSplitContainer();
			this.splitContainerOptions = new CtrlStyledSplitContainer();
			this.label9 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel4 = new CtrlCustomPanel();
			this.splitContainer1 = new CtrlStyledSplitContainer();
			this.splitContainerMoreLess = new CtrlStyledSplitContainer();
			this.bttnGenerateReport = new CtrlStyledButton();
			this.ctrlMoreLink = new CtrlLinkLabel();
			this.splitContainerDisplay = new CtrlStyledSplitContainer();
			this.label18 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel1 = new CtrlCustomPanel();
			this.label3 = new System.Windows.Forms.Label();
			this.radioButtonPortrait = new System.Windows.Forms.RadioButton();
			this.radioButtonLandscape = new System.Windows.Forms.RadioButton();
			this.bttnSaveReportSettings = new CtrlStyledButton();
			this.ctrlLessLabel = new CtrlLinkLabel();
			this.ctrlStyledButton1 = new CtrlStyledButton();
			this.ctrlDropdownReportParamColumns1 = new CtrlDropdownReportParamColumns();
			this.label8 = new System.Windows.Forms.Label();
			this.ctrlReportDescription = new CtrlStyledTextBox();
			this.reportParamBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.label19 = new System.Windows.Forms.Label();
			this.ctrlReportTitle = new CtrlStyledTextBox();
			this.label20 = new System.Windows.Forms.Label();
			this.ctrlSortBy3 = new CtrlNullableComboBox();
			this.sortByColumnsBindingSource3 = new System.Windows.Forms.BindingSource(this.components);
			this.ctrlSortBy2 = new CtrlNullableComboBox();
			this.sortByColumnsBindingSource2 = new System.Windows.Forms.BindingSource(this.components);
			this.ctrlGroupBy = new CtrlNullableComboBox();
			this.groupByBindingSource = new System.Windows.Forms.BindingSource(this.components);
			this.ctrlSortBy1 = new CtrlNullableComboBox();
			this.sortByColumnsBindingSource1 = new System.Windows.Forms.BindingSource(this.components);
			this.label22 = new System.Windows.Forms.Label();
			this.label23 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.label28 = new System.Windows.Forms.Label();
			this.visualTipProvider1 = new TooltipBase(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel3 = new CtrlCustomPanel();
			this.ctrlPricingScheme = new CtrlEntityComboBox();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.serviceController1 = new System.ServiceProcess.ServiceController();
			this.ctrlFilterListingSplitPanel.Panel1.SuspendLayout();
			this.ctrlFilterListingSplitPanel.Panel2.SuspendLayout();
			this.ctrlFilterListingSplitPanel.SuspendLayout();
			this.splitContainerFilterBy.Panel1.SuspendLayout();
			this.splitContainerFilterBy.Panel2.SuspendLayout();
			this.splitContainerFilterBy.SuspendLayout();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.splitContainerOptions.Panel1.SuspendLayout();
			this.splitContainerOptions.Panel2.SuspendLayout();
			this.splitContainerOptions.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.splitContainerMoreLess.Panel1.SuspendLayout();
			this.splitContainerMoreLess.Panel2.SuspendLayout();
			this.splitContainerMoreLess.SuspendLayout();
			this.splitContainerDisplay.Panel1.SuspendLayout();
			this.splitContainerDisplay.Panel2.SuspendLayout();
			this.splitContainerDisplay.SuspendLayout();
			this.ctrlCustomPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportParamBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sortByColumnsBindingSource3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sortByColumnsBindingSource2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupByBindingSource)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sortByColumnsBindingSource1)).BeginInit();
			this.ctrlCustomPanel3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
			this.SuspendLayout();
			// 
			// ctrlFilterListingSplitPanel
			// 
			this.ctrlFilterListingSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlFilterListingSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.ctrlFilterListingSplitPanel.IsSplitterFixed = true;
			this.ctrlFilterListingSplitPanel.Location = new System.Drawing.Point(0, 0);
			this.ctrlFilterListingSplitPanel.Name = "ctrlFilterListingSplitPanel";
			this.ctrlFilterListingSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.ctrlFilterListingSplitPanel.Panel1.Controls.Add(this.splitContainerFilterBy);
			this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel1, visualTip1);
			this.ctrlFilterListingSplitPanel.Panel2.Controls.Add(this.splitContainer4);
			this.ctrlFilterListingSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel2, visualTip2);
			this.ctrlFilterListingSplitPanel.Size = new System.Drawing.Size(238, 623);
			this.ctrlFilterListingSplitPanel.SplitterWidth = 6;
			this.ctrlFilterListingSplitPanel.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel, visualTip3);
			// 
			// splitContainerFilterBy
			// 
			this.splitContainerFilterBy.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerFilterBy.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerFilterBy.IsSplitterFixed = true;
			this.splitContainerFilterBy.Location = new System.Drawing.Point(0, 0);
			this.splitContainerFilterBy.Name = "splitContainerFilterBy";
			this.splitContainerFilterBy.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerFilterBy.Panel1.Controls.Add(this.label7);
			this.visualTipProvider1.SetVisualTip(this.splitContainerFilterBy.Panel1, visualTip4);
			this.splitContainerFilterBy.Panel1MinSize = 24;
			this.splitContainerFilterBy.Panel2.Controls.Add(this.ctrlCustomPanel2);
			this.visualTipProvider1.SetVisualTip(this.splitContainerFilterBy.Panel2, visualTip5);
			this.splitContainerFilterBy.Size = new System.Drawing.Size(238, 50);
			this.splitContainerFilterBy.SplitterDistance = 24;
			this.splitContainerFilterBy.SplitterWidth = 1;
			this.splitContainerFilterBy.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.splitContainerFilterBy, visualTip6);
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label7.ForeColor = System.Drawing.Color.FromArgb(145, 115, 255);
			this.label7.Location = new System.Drawing.Point(0, 3);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 18);
			this.label7.TabIndex = 26;
			this.label7.Text = "Filter By";
			this.visualTipProvider1.SetVisualTip(this.label7, visualTip7);
			// 
			// ctrlCustomPanel2
			// 
			this.ctrlCustomPanel2.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel2.BorderColor = System.Drawing.Color.FromArgb(121, 124, 186);
			this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel2.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
			this.ctrlCustomPanel2.Size = new System.Drawing.Size(238, 25);
			this.ctrlCustomPanel2.StickyParent = null;
			this.ctrlCustomPanel2.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel2, visualTip8);
			this.ctrlCustomPanel2.SizeChanged += new System.EventHandler(this.ctrlCustomPanel2_SizeChanged);
			// 
			// splitContainer4
			// 
			this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer4.IsSplitterFixed = true;
			this.splitContainer4.Location = new System.Drawing.Point(0, 0);
			this.splitContainer4.Name = "splitContainer4";
			this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainer4.Panel1.Controls.Add(this.splitContainerOptions);
			this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel1, visualTip9);
			this.splitContainer4.Panel2.Controls.Add(this.splitContainer1);
			this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel2, visualTip10);
			this.splitContainer4.Size = new System.Drawing.Size(236, 567);
			this.splitContainer4.SplitterWidth = 6;
			this.splitContainer4.TabIndex = 0;
			this.visualTipProvider1.SetVisualTip(this.splitContainer4, visualTip11);
			// 
			// splitContainerOptions
			// 
			this.splitContainerOptions.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerOptions.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerOptions.IsSplitterFixed = true;
			this.splitContainerOptions.Location = new System.Drawing.Point(0, 0);
			this.splitContainerOptions.Name = "splitContainerOptions";
			this.splitContainerOptions.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerOptions.Panel1.Controls.Add(this.label9);
			this.visualTipProvider1.SetVisualTip(this.splitContainerOptions.Panel1, visualTip12);
			this.splitContainerOptions.Panel1MinSize = 24;
			this.splitContainerOptions.Panel2.Controls.Add(this.ctrlCustomPanel4);
			this.visualTipProvider1.SetVisualTip(this.splitContainerOptions.Panel2, visualTip13);
			this.splitContainerOptions.Size = new System.Drawing.Size(236, 50);
			this.splitContainerOptions.SplitterDistance = 24;
			this.splitContainerOptions.SplitterWidth = 1;
			this.splitContainerOptions.TabIndex = 3;
			this.visualTipProvider1.SetVisualTip(this.splitContainerOptions, visualTip14);
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label9.ForeColor = System.Drawing.Color.FromArgb(145, 115, 255);
			this.label9.Location = new System.Drawing.Point(0, 3);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(66, 18);
			this.label9.TabIndex = 26;
			this.label9.Text = "Options";
			this.visualTipProvider1.SetVisualTip(this.label9, visualTip15);
			// 
			// ctrlCustomPanel4
			// 
			this.ctrlCustomPanel4.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel4.BorderColor = System.Drawing.Color.FromArgb(121, 124, 186);
			this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel4.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
			this.ctrlCustomPanel4.Size = new System.Drawing.Size(236, 25);
			this.ctrlCustomPanel4.StickyParent = null;
			this.ctrlCustomPanel4.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel4, visualTip16);
			// 
			// splitContainer1
			// 
			this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainer1.IsSplitterFixed = true;
			this.splitContainer1.Location = new System.Drawing.Point(0, 0);
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel1, visualTip17);
			this.splitContainer1.Panel1Collapsed = true;
			this.splitContainer1.Panel2.Controls.Add(this.splitContainerMoreLess);
			this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel2, visualTip18);
			this.splitContainer1.Size = new System.Drawing.Size(236, 511);
			this.splitContainer1.SplitterDistance = 25;
			this.splitContainer1.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.splitContainer1, visualTip19);
			// 
			// splitContainerMoreLess
			// 
			this.splitContainerMoreLess.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerMoreLess.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerMoreLess.IsSplitterFixed = true;
			this.splitContainerMoreLess.Location = new System.Drawing.Point(0, 0);
			this.splitContainerMoreLess.Name = "splitContainerMoreLess";
			this.splitContainerMoreLess.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerMoreLess.Panel1.Controls.Add(this.bttnGenerateReport);
			this.splitContainerMoreLess.Panel1.Controls.Add(this.ctrlMoreLink);
			this.visualTipProvider1.SetVisualTip(this.splitContainerMoreLess.Panel1, visualTip20);
			this.splitContainerMoreLess.Panel2.Controls.Add(this.splitContainerDisplay);
			this.visualTipProvider1.SetVisualTip(this.splitContainerMoreLess.Panel2, visualTip21);
			this.splitContainerMoreLess.Size = new System.Drawing.Size(236, 511);
			this.splitContainerMoreLess.SplitterDistance = 40;
			this.splitContainerMoreLess.TabIndex = 0;
			this.visualTipProvider1.SetVisualTip(this.splitContainerMoreLess, visualTip22);
			// 
			// bttnGenerateReport
			// 
			this.bttnGenerateReport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnGenerateReport.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.bttnGenerateReport.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
			this.bttnGenerateReport.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.bttnGenerateReport.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			this.bttnGenerateReport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bttnGenerateReport.Font = new System.Drawing.Font("Arial", 9F);
			this.bttnGenerateReport.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.bttnGenerateReport.Location = new System.Drawing.Point(84, 17);
			this.bttnGenerateReport.Name = "bttnGenerateReport";
			this.bttnGenerateReport.OverriddenSize = new System.Drawing.Size(154, 21);
			this.bttnGenerateReport.Size = new System.Drawing.Size(154, 21);
			this.bttnGenerateReport.TabIndex = 1;
			this.bttnGenerateReport.Text = "&Generate Report";
			this.bttnGenerateReport.UseVisualStyleBackColor = true;
			visualTip23.Text = "Create the report based on the settings specified above.";
			this.visualTipProvider1.SetVisualTip(this.bttnGenerateReport, visualTip23);
			this.bttnGenerateReport.Click += new System.EventHandler(this.bttnGenerateReport_Click);
			// 
			// ctrlMoreLink
			// 
			this.ctrlMoreLink.ActiveLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.ctrlMoreLink.AutoSize = true;
			this.ctrlMoreLink.DisabledLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.ctrlMoreLink.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlMoreLink.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.ctrlMoreLink.LinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.ctrlMoreLink.Location = new System.Drawing.Point(4, 20);
			this.ctrlMoreLink.Name = "ctrlMoreLink";
			this.ctrlMoreLink.Size = new System.Drawing.Size(46, 14);
			this.ctrlMoreLink.TabIndex = 0;
			this.ctrlMoreLink.TabStop = true;
			this.ctrlMoreLink.Text = ">> More";
			this.ctrlMoreLink.VisitedLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.visualTipProvider1.SetVisualTip(this.ctrlMoreLink, visualTip24);
			this.ctrlMoreLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlMoreLink_LinkClicked);
			// 
			// splitContainerDisplay
			// 
			this.splitContainerDisplay.Dock = System.Windows.Forms.DockStyle.Fill;
			this.splitContainerDisplay.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
			this.splitContainerDisplay.IsSplitterFixed = true;
			this.splitContainerDisplay.Location = new System.Drawing.Point(0, 0);
			this.splitContainerDisplay.Name = "splitContainerDisplay";
			this.splitContainerDisplay.Orientation = System.Windows.Forms.Orientation.Horizontal;
			this.splitContainerDisplay.Panel1.Controls.Add(this.label18);
			this.visualTipProvider1.SetVisualTip(this.splitContainerDisplay.Panel1, visualTip25);
			this.splitContainerDisplay.Panel1MinSize = 24;
			this.splitContainerDisplay.Panel2.Controls.Add(this.ctrlCustomPanel1);
			this.visualTipProvider1.SetVisualTip(this.splitContainerDisplay.Panel2, visualTip26);
			this.splitContainerDisplay.Size = new System.Drawing.Size(236, 467);
			this.splitContainerDisplay.SplitterDistance = 24;
			this.splitContainerDisplay.SplitterWidth = 1;
			this.splitContainerDisplay.TabIndex = 4;
			this.visualTipProvider1.SetVisualTip(this.splitContainerDisplay, visualTip27);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label18.ForeColor = System.Drawing.Color.FromArgb(145, 115, 255);
			this.label18.Location = new System.Drawing.Point(0, 3);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(64, 18);
			this.label18.TabIndex = 26;
			this.label18.Text = "Display";
			this.visualTipProvider1.SetVisualTip(this.label18, visualTip28);
			// 
			// ctrlCustomPanel1
			// 
			this.ctrlCustomPanel1.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.FromArgb(121, 124, 186);
			this.ctrlCustomPanel1.Controls.Add(this.label3);
			this.ctrlCustomPanel1.Controls.Add(this.radioButtonPortrait);
			this.ctrlCustomPanel1.Controls.Add(this.radioButtonLandscape);
			this.ctrlCustomPanel1.Controls.Add(this.bttnSaveReportSettings);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlLessLabel);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlStyledButton1);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlDropdownReportParamColumns1);
			this.ctrlCustomPanel1.Controls.Add(this.label8);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlReportDescription);
			this.ctrlCustomPanel1.Controls.Add(this.label19);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlReportTitle);
			this.ctrlCustomPanel1.Controls.Add(this.label20);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlSortBy3);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlSortBy2);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlGroupBy);
			this.ctrlCustomPanel1.Controls.Add(this.ctrlSortBy1);
			this.ctrlCustomPanel1.Controls.Add(this.label22);
			this.ctrlCustomPanel1.Controls.Add(this.label23);
			this.ctrlCustomPanel1.Controls.Add(this.label24);
			this.ctrlCustomPanel1.Controls.Add(this.label28);
			this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
			this.ctrlCustomPanel1.Size = new System.Drawing.Size(236, 442);
			this.ctrlCustomPanel1.StickyParent = null;
			this.ctrlCustomPanel1.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel1, visualTip29);
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label3.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label3.Location = new System.Drawing.Point(0, 42);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(78, 15);
			this.label3.TabIndex = 67;
			this.label3.Text = "Orientation";
			visualTip30.Text = "Change the orientation of the report.  Landscape will show more columns, but Portrait shows more rows.";
			this.visualTipProvider1.SetVisualTip(this.label3, visualTip30);
			// 
			// radioButtonPortrait
			// 
			this.radioButtonPortrait.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonPortrait.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.radioButtonPortrait.Location = new System.Drawing.Point(81, 52);
			this.radioButtonPortrait.Name = "radioButtonPortrait";
			this.radioButtonPortrait.Size = new System.Drawing.Size(152, 19);
			this.radioButtonPortrait.TabIndex = 2;
			this.radioButtonPortrait.Text = "Portrait";
			this.radioButtonPortrait.UseVisualStyleBackColor = true;
			this.visualTipProvider1.SetVisualTip(this.radioButtonPortrait, visualTip31);
			// 
			// radioButtonLandscape
			// 
			this.radioButtonLandscape.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.radioButtonLandscape.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.radioButtonLandscape.Location = new System.Drawing.Point(81, 32);
			this.radioButtonLandscape.Name = "radioButtonLandscape";
			this.radioButtonLandscape.Size = new System.Drawing.Size(152, 19);
			this.radioButtonLandscape.TabIndex = 1;
			this.radioButtonLandscape.Text = "Landscape";
			this.radioButtonLandscape.UseVisualStyleBackColor = true;
			this.visualTipProvider1.SetVisualTip(this.radioButtonLandscape, visualTip32);
			// 
			// bttnSaveReportSettings
			// 
			this.bttnSaveReportSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.bttnSaveReportSettings.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.bttnSaveReportSettings.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
			this.bttnSaveReportSettings.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.bttnSaveReportSettings.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			this.bttnSaveReportSettings.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bttnSaveReportSettings.Font = new System.Drawing.Font("Arial", 9F);
			this.bttnSaveReportSettings.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.bttnSaveReportSettings.Location = new System.Drawing.Point(82, 269);
			this.bttnSaveReportSettings.Name = "bttnSaveReportSettings";
			this.bttnSaveReportSettings.OverriddenSize = new System.Drawing.Size(154, 21);
			this.bttnSaveReportSettings.Size = new System.Drawing.Size(154, 21);
			this.bttnSaveReportSettings.TabIndex = 10;
			this.bttnSaveReportSettings.Text = "&Add to My Reports";
			this.bttnSaveReportSettings.UseVisualStyleBackColor = true;
			visualTip33.Text = "Save the report settings so that you can reuse the same settings in the future.";
			this.visualTipProvider1.SetVisualTip(this.bttnSaveReportSettings, visualTip33);
			this.bttnSaveReportSettings.Click += new System.EventHandler(this.bttnSaveReportSettings_Click);
			// 
			// ctrlLessLabel
			// 
			this.ctrlLessLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.ctrlLessLabel.AutoSize = true;
			this.ctrlLessLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.ctrlLessLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLessLabel.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.ctrlLessLabel.LinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.ctrlLessLabel.Location = new System.Drawing.Point(0, 270);
			this.ctrlLessLabel.Name = "ctrlLessLabel";
			this.ctrlLessLabel.Size = new System.Drawing.Size(46, 14);
			this.ctrlLessLabel.TabIndex = 9;
			this.ctrlLessLabel.TabStop = true;
			this.ctrlLessLabel.Text = "<< Less";
			this.ctrlLessLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
			this.visualTipProvider1.SetVisualTip(this.ctrlLessLabel, visualTip34);
			this.ctrlLessLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlLessLabel_LinkClicked);
			// 
			// ctrlStyledButton1
			// 
			this.ctrlStyledButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlStyledButton1.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
			this.ctrlStyledButton1.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
			this.ctrlStyledButton1.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
			this.ctrlStyledButton1.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
			this.ctrlStyledButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlStyledButton1.Font = new System.Drawing.Font("Arial", 9F);
			this.ctrlStyledButton1.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.ctrlStyledButton1.Location = new System.Drawing.Point(82, 297);
			this.ctrlStyledButton1.Name = "ctrlStyledButton1";
			this.ctrlStyledButton1.OverriddenSize = new System.Drawing.Size(154, 21);
			this.ctrlStyledButton1.Size = new System.Drawing.Size(154, 21);
			this.ctrlStyledButton1.TabIndex = 11;
			this.ctrlStyledButton1.Text = "&Generate Report";
			this.ctrlStyledButton1.UseVisualStyleBackColor = true;
			visualTip35.Text = "Create the report based on the settings specified above.";
			this.visualTipProvider1.SetVisualTip(this.ctrlStyledButton1, visualTip35);
			this.ctrlStyledButton1.Click += new System.EventHandler(this.bttnGenerateReport_Click);
			// 
			// ctrlDropdownReportParamColumns1
			// 
			this.ctrlDropdownReportParamColumns1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlDropdownReportParamColumns1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlDropdownReportParamColumns1.HorizontalOffset = -1;
			this.ctrlDropdownReportParamColumns1.Location = new System.Drawing.Point(82, 6);
			this.ctrlDropdownReportParamColumns1.Margin = new System.Windows.Forms.Padding(1);
			this.ctrlDropdownReportParamColumns1.Name = "ctrlDropdownReportParamColumns1";
			this.ctrlDropdownReportParamColumns1.Padding = new System.Windows.Forms.Padding(1);
			this.ctrlDropdownReportParamColumns1.SelectedValues = ((System.Collections.Generic.List<int>)(resources.GetObject("ctrlDropdownReportParamColumns1.SelectedValues")));
			this.ctrlDropdownReportParamColumns1.ShowDropdownOnEntry = true;
			this.ctrlDropdownReportParamColumns1.Size = new System.Drawing.Size(154, 23);
			this.ctrlDropdownReportParamColumns1.TabIndex = 0;
			this.ctrlDropdownReportParamColumns1.TextColor = System.Drawing.SystemColors.WindowText;
			this.ctrlDropdownReportParamColumns1.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlDropdownReportParamColumns1.Value = null;
			this.ctrlDropdownReportParamColumns1.VerticalOffset = 0;
			this.visualTipProvider1.SetVisualTip(this.ctrlDropdownReportParamColumns1, visualTip36);
			// 
			// label8
			// 
			this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label8.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label8.Location = new System.Drawing.Point(0, 9);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(78, 15);
			this.label8.TabIndex = 60;
			this.label8.Text = "Columns";
			visualTip37.Text = "Customize the report by hiding the columns you don't need.";
			this.visualTipProvider1.SetVisualTip(this.label8, visualTip37);
			// 
			// ctrlReportDescription
			// 
			this.ctrlReportDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlReportDescription.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlReportDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlReportDescription.ConvertEnterToTab = true;
			this.ctrlReportDescription.ConvertEnterToTabForDialogs = false;
			this.ctrlReportDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamBindingSource, "ReportDescription", true));
			this.errorProvider1.SetIconAlignment(this.ctrlReportDescription, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.ctrlReportDescription.Location = new System.Drawing.Point(82, 218);
			this.ctrlReportDescription.Name = "ctrlReportDescription";
			this.ctrlReportDescription.Size = new System.Drawing.Size(154, 20);
			this.ctrlReportDescription.TabIndex = 8;
			this.visualTipProvider1.SetVisualTip(this.ctrlReportDescription, visualTip38);
			// 
			// reportParamBindingSource
			// 
			this.reportParamBindingSource.DataSource = typeof(IReportParam);
			// 
			// label19
			// 
			this.label19.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label19.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label19.Location = new System.Drawing.Point(0, 220);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(78, 15);
			this.label19.TabIndex = 57;
			this.label19.Text = "Description";
			visualTip39.Text = "Assign an additional description to this report, or leave it blank.";
			this.visualTipProvider1.SetVisualTip(this.label19, visualTip39);
			// 
			// ctrlReportTitle
			// 
			this.ctrlReportTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlReportTitle.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlReportTitle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlReportTitle.ConvertEnterToTab = true;
			this.ctrlReportTitle.ConvertEnterToTabForDialogs = false;
			this.ctrlReportTitle.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.reportParamBindingSource, "ReportTitle", true));
			this.errorProvider1.SetIconAlignment(this.ctrlReportTitle, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.ctrlReportTitle.Location = new System.Drawing.Point(82, 195);
			this.ctrlReportTitle.Name = "ctrlReportTitle";
			this.ctrlReportTitle.Size = new System.Drawing.Size(154, 20);
			this.ctrlReportTitle.TabIndex = 7;
			this.visualTipProvider1.SetVisualTip(this.ctrlReportTitle, visualTip40);
			// 
			// label20
			// 
			this.label20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label20.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label20.Location = new System.Drawing.Point(0, 197);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(78, 15);
			this.label20.TabIndex = 55;
			this.label20.Text = "Report Title";
			visualTip41.Text = "Assign a title to this report, or leave it blank to use the default title.";
			this.visualTipProvider1.SetVisualTip(this.label20, visualTip41);
			// 
			// ctrlSortBy3
			// 
			this.ctrlSortBy3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlSortBy3.AutoAdjustItemHeight = false;
			this.ctrlSortBy3.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlSortBy3.ConvertEnterToTabForDialogs = false;
			this.ctrlSortBy3.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "SortBy3", true));
			this.ctrlSortBy3.DataSource = this.sortByColumnsBindingSource3;
			this.ctrlSortBy3.DisplayMember = "DisplayText";
			this.ctrlSortBy3.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlSortBy3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlSortBy3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlSortBy3.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.ctrlSortBy3, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.ctrlSortBy3.ItemType = null;
			this.ctrlSortBy3.ItemTypeUniqueList = true;
			this.ctrlSortBy3.Location = new System.Drawing.Point(82, 163);
			this.ctrlSortBy3.Name = "ctrlSortBy3";
			this.ctrlSortBy3.Nullable = true;
			this.ctrlSortBy3.SelectedNullableIntValue = null;
			this.ctrlSortBy3.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.ctrlSortBy3.SeparatorMargin = 1;
			this.ctrlSortBy3.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlSortBy3.SeparatorWidth = 1;
			this.ctrlSortBy3.Size = new System.Drawing.Size(154, 21);
			this.ctrlSortBy3.TabIndex = 6;
			this.ctrlSortBy3.ValueMember = "Value";
			this.visualTipProvider1.SetVisualTip(this.ctrlSortBy3, visualTip42);
			// 
			// sortByColumnsBindingSource3
			// 
			this.sortByColumnsBindingSource3.DataSource = typeof(ReportParamColumn);
			// 
			// ctrlSortBy2
			// 
			this.ctrlSortBy2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlSortBy2.AutoAdjustItemHeight = false;
			this.ctrlSortBy2.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlSortBy2.ConvertEnterToTabForDialogs = false;
			this.ctrlSortBy2.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "SortBy2", true));
			this.ctrlSortBy2.DataSource = this.sortByColumnsBindingSource2;
			this.ctrlSortBy2.DisplayMember = "DisplayText";
			this.ctrlSortBy2.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlSortBy2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlSortBy2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlSortBy2.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.ctrlSortBy2, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.ctrlSortBy2.ItemType = null;
			this.ctrlSortBy2.ItemTypeUniqueList = true;
			this.ctrlSortBy2.Location = new System.Drawing.Point(82, 139);
			this.ctrlSortBy2.Name = "ctrlSortBy2";
			this.ctrlSortBy2.Nullable = true;
			this.ctrlSortBy2.SelectedNullableIntValue = null;
			this.ctrlSortBy2.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.ctrlSortBy2.SeparatorMargin = 1;
			this.ctrlSortBy2.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlSortBy2.SeparatorWidth = 1;
			this.ctrlSortBy2.Size = new System.Drawing.Size(154, 21);
			this.ctrlSortBy2.TabIndex = 5;
			this.ctrlSortBy2.ValueMember = "Value";
			this.visualTipProvider1.SetVisualTip(this.ctrlSortBy2, visualTip43);
			// 
			// sortByColumnsBindingSource2
			// 
			this.sortByColumnsBindingSource2.DataSource = typeof(ReportParamColumn);
			// 
			// ctrlGroupBy
			// 
			this.ctrlGroupBy.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlGroupBy.AutoAdjustItemHeight = false;
			this.ctrlGroupBy.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlGroupBy.ConvertEnterToTabForDialogs = false;
			this.ctrlGroupBy.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "GroupBy", true));
			this.ctrlGroupBy.DataSource = this.groupByBindingSource;
			this.ctrlGroupBy.DisplayMember = "DisplayText";
			this.ctrlGroupBy.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlGroupBy.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlGroupBy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlGroupBy.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.ctrlGroupBy, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.ctrlGroupBy.ItemType = null;
			this.ctrlGroupBy.ItemTypeUniqueList = true;
			this.ctrlGroupBy.Location = new System.Drawing.Point(82, 83);
			this.ctrlGroupBy.Name = "ctrlGroupBy";
			this.ctrlGroupBy.Nullable = true;
			this.ctrlGroupBy.SelectedNullableIntValue = null;
			this.ctrlGroupBy.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.ctrlGroupBy.SeparatorMargin = 1;
			this.ctrlGroupBy.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlGroupBy.SeparatorWidth = 1;
			this.ctrlGroupBy.Size = new System.Drawing.Size(154, 21);
			this.ctrlGroupBy.TabIndex = 3;
			this.ctrlGroupBy.ValueMember = "Value";
			this.visualTipProvider1.SetVisualTip(this.ctrlGroupBy, visualTip44);
			// 
			// groupByBindingSource
			// 
			this.groupByBindingSource.DataSource = typeof(EnumDisplay);
			// 
			// ctrlSortBy1
			// 
			this.ctrlSortBy1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.ctrlSortBy1.AutoAdjustItemHeight = false;
			this.ctrlSortBy1.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlSortBy1.ConvertEnterToTabForDialogs = false;
			this.ctrlSortBy1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.reportParamBindingSource, "SortBy1", true));
			this.ctrlSortBy1.DataSource = this.sortByColumnsBindingSource1;
			this.ctrlSortBy1.DisplayMember = "DisplayText";
			this.ctrlSortBy1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlSortBy1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlSortBy1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlSortBy1.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.ctrlSortBy1, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.ctrlSortBy1.ItemType = null;
			this.ctrlSortBy1.ItemTypeUniqueList = true;
			this.ctrlSortBy1.Location = new System.Drawing.Point(82, 115);
			this.ctrlSortBy1.Name = "ctrlSortBy1";
			this.ctrlSortBy1.Nullable = true;
			this.ctrlSortBy1.SelectedNullableIntValue = null;
			this.ctrlSortBy1.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.ctrlSortBy1.SeparatorMargin = 1;
			this.ctrlSortBy1.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlSortBy1.SeparatorWidth = 1;
			this.ctrlSortBy1.Size = new System.Drawing.Size(154, 21);
			this.ctrlSortBy1.TabIndex = 4;
			this.ctrlSortBy1.ValueMember = "Value";
			this.visualTipProvider1.SetVisualTip(this.ctrlSortBy1, visualTip45);
			// 
			// sortByColumnsBindingSource1
			// 
			this.sortByColumnsBindingSource1.DataSource = typeof(ReportParamColumn);
			// 
			// label22
			// 
			this.label22.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label22.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label22.Location = new System.Drawing.Point(0, 165);
			this.label22.Name = "label22";
			this.label22.Size = new System.Drawing.Size(76, 15);
			this.label22.TabIndex = 48;
			this.label22.Text = "Then Sort By";
			visualTip46.Text = "Select the third column by which to sort when the first two sorting columns are the same.";
			this.visualTipProvider1.SetVisualTip(this.label22, visualTip46);
			// 
			// label23
			// 
			this.label23.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label23.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label23.Location = new System.Drawing.Point(0, 141);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(76, 15);
			this.label23.TabIndex = 47;
			this.label23.Text = "Then Sort By";
			visualTip47.Text = "Select the secondary column by which to sort when the first is the same.";
			this.visualTipProvider1.SetVisualTip(this.label23, visualTip47);
			// 
			// label24
			// 
			this.label24.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label24.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label24.Location = new System.Drawing.Point(0, 117);
			this.label24.Name = "label24";
			this.label24.Size = new System.Drawing.Size(78, 15);
			this.label24.TabIndex = 46;
			this.label24.Text = "First Sort By";
			visualTip48.Text = "Select the main column by which to sort.";
			this.visualTipProvider1.SetVisualTip(this.label24, visualTip48);
			// 
			// label28
			// 
			this.label28.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label28.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label28.Location = new System.Drawing.Point(0, 85);
			this.label28.Name = "label28";
			this.label28.Size = new System.Drawing.Size(76, 15);
			this.label28.TabIndex = 25;
			this.label28.Text = "Group By";
			visualTip49.Text = "Select the method by which to group lines of this report.";
			this.visualTipProvider1.SetVisualTip(this.label28, visualTip49);
			// 
			// visualTipProvider1
			// 
			this.visualTipProvider1.Opacity = 0.95;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(217, 217, 255);
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(195, 194, 255);
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(145, 115, 255);
			this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
			this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Always;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.label2.Location = new System.Drawing.Point(2, 11);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(81, 13);
			this.label2.TabIndex = 25;
			this.label2.Text = "Pricing / Currency";
			visualTip50.Text = "Set the pricing scheme (including the currency) under which to show our prices for products.";
			this.visualTipProvider1.SetVisualTip(this.label2, visualTip50);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.FromArgb(121, 124, 186);
			this.label1.Location = new System.Drawing.Point(0, 7);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(55, 14);
			this.label1.TabIndex = 26;
			this.label1.Text = "Options";
			this.visualTipProvider1.SetVisualTip(this.label1, visualTip51);
			// 
			// ctrlCustomPanel3
			// 
			this.ctrlCustomPanel3.BackColor = System.Drawing.Color.Transparent;
			this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.White;
			this.ctrlCustomPanel3.BorderColor = System.Drawing.Color.FromArgb(121, 124, 186);
			this.ctrlCustomPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.ctrlCustomPanel3.Controls.Add(this.ctrlPricingScheme);
			this.ctrlCustomPanel3.Controls.Add(this.label2);
			this.ctrlCustomPanel3.Curvature = 3;
			this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ctrlCustomPanel3.Location = new System.Drawing.Point(0, 0);
			this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
			this.ctrlCustomPanel3.Size = new System.Drawing.Size(192, 37);
			this.ctrlCustomPanel3.StickyParent = null;
			this.ctrlCustomPanel3.TabIndex = 1;
			this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel3, visualTip52);
			// 
			// ctrlPricingScheme
			// 
			this.ctrlPricingScheme.AutoAdjustItemHeight = false;
			this.ctrlPricingScheme.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.ctrlPricingScheme.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.ctrlPricingScheme.BorderColor = System.Drawing.Color.LightGray;
			this.ctrlPricingScheme.ConvertEnterToTabForDialogs = false;
			this.ctrlPricingScheme.DisplayAllForNull = false;
			this.ctrlPricingScheme.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.ctrlPricingScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.ctrlPricingScheme.EntityType = EnumEntities.Enum.PricingScheme;
			this.ctrlPricingScheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.ctrlPricingScheme.FormattingEnabled = true;
			this.ctrlPricingScheme.HasAddNew = false;
			this.ctrlPricingScheme.Location = new System.Drawing.Point(80, 8);
			this.ctrlPricingScheme.Name = "ctrlPricingScheme";
			this.ctrlPricingScheme.Nullable = true;
			this.ctrlPricingScheme.SeparatorColor = System.Drawing.Color.FromArgb(90, 90, 90);
			this.ctrlPricingScheme.SeparatorMargin = 1;
			this.ctrlPricingScheme.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
			this.ctrlPricingScheme.SeparatorWidth = 1;
			this.ctrlPricingScheme.Size = new System.Drawing.Size(106, 21);
			this.ctrlPricingScheme.TabIndex = 42;
			this.visualTipProvider1.SetVisualTip(this.ctrlPricingScheme, visualTip53);
			// 
			// errorProvider1
			// 
			this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
			this.errorProvider1.ContainerControl = this;
			this.errorProvider1.DataSource = this.reportParamBindingSource;
			this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
			// 
			// CtrlGenericReportSidebar
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.ctrlFilterListingSplitPanel);
			this.Name = "CtrlGenericReportSidebar";
			this.Size = new System.Drawing.Size(238, 623);
			this.visualTipProvider1.SetVisualTip(this, visualTip54);
			this.ctrlFilterListingSplitPanel.Panel1.ResumeLayout(false);
			this.ctrlFilterListingSplitPanel.Panel2.ResumeLayout(false);
			this.ctrlFilterListingSplitPanel.ResumeLayout(false);
			this.splitContainerFilterBy.Panel1.ResumeLayout(false);
			this.splitContainerFilterBy.Panel1.PerformLayout();
			this.splitContainerFilterBy.Panel2.ResumeLayout(false);
			this.splitContainerFilterBy.ResumeLayout(false);
			this.splitContainer4.Panel1.ResumeLayout(false);
			this.splitContainer4.Panel2.ResumeLayout(false);
			this.splitContainer4.ResumeLayout(false);
			this.splitContainerOptions.Panel1.ResumeLayout(false);
			this.splitContainerOptions.Panel1.PerformLayout();
			this.splitContainerOptions.Panel2.ResumeLayout(false);
			this.splitContainerOptions.ResumeLayout(false);
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.ResumeLayout(false);
			this.splitContainerMoreLess.Panel1.ResumeLayout(false);
			this.splitContainerMoreLess.Panel1.PerformLayout();
			this.splitContainerMoreLess.Panel2.ResumeLayout(false);
			this.splitContainerMoreLess.ResumeLayout(false);
			this.splitContainerDisplay.Panel1.ResumeLayout(false);
			this.splitContainerDisplay.Panel1.PerformLayout();
			this.splitContainerDisplay.Panel2.ResumeLayout(false);
			this.splitContainerDisplay.ResumeLayout(false);
			this.ctrlCustomPanel1.ResumeLayout(false);
			this.ctrlCustomPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.reportParamBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sortByColumnsBindingSource3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sortByColumnsBindingSource2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupByBindingSource)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sortByColumnsBindingSource1)).EndInit();
			this.ctrlCustomPanel3.ResumeLayout(false);
			this.ctrlCustomPanel3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
			this.ResumeLayout(false);
		}

		#endregion
	}
}
