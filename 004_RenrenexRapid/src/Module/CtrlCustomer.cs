/*
 * Shows customers as a grid built from a cached customer list, with a search area above it and a
 * customer details form in the right-hand panel. The constructor builds the designer controls, the
 * search criteria manager and the details form. OnLoad then subscribes to customer cache updates
 * and applies company or personal options. A search or a cache update runs RefreshWholeList, which
 * pushes the search control values into searchCriteria, filters and sorts a fresh list from the
 * cache, and hands it to the grid. Clicking a row or pressing Up/Down calls ShowRecord on the
 * details form. SynchListingSelectionWithDetails then reselects the grid row whose id matches the
 * record the form is showing. Cache events can arrive on other threads and are moved to the UI
 * thread with BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
using Renrenex.Rapid.Base;
using System.Threading;
using System.IO;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlCustomer : BaseListingControl, IControlByOptions
    {
        /// <summary>
        /// Filter values for the listing. The binding source is pointed at this instance in the
        /// constructor, searchCriteriaManager.Push copies the search controls into it before each
        /// refresh, and PinnedColumnVisibility reads its Show value.
        /// </summary>
        private DlgSearchCustomer_SearchCriteria searchCriteria = new DlgSearchCustomer_SearchCriteria();
        private bool _TrySyncSelectionWithDetails = false;
        /// <summary>
        /// Details form hosted in the main split panel's Panel2. It is created in
        /// InitDetailsPanelUI during construction, and it is null until then.
        /// </summary>
        private CtrlCustomerForm ctrlCustomer;
        private SearchCriteriaManager searchCriteriaManager;
        /// <summary>
        /// Splitter distance of the filter/listing split before any criteria rows are added. The
        /// designer sets it to 49. Each space update adds the criteria height to this base value
        /// rather than to the current distance, so repeated updates do not pile up.
        /// </summary>
        private int initialSplitterDistance;

        #region Log4Net
        /// <summary>
        /// Logger named after the declaring type. It is used by the export and grid data-error
        /// handlers.
        /// </summary>
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        #endregion

        #region Constructors
        public CtrlCustomer()
        {
            // Layout is suspended for the whole setup and resumed at the end, so the many control
            // changes below cause a single layout pass.
            this.SuspendLayout();

            // Must run first because every later step uses controls and columns created by the
            // designer code.
            InitializeComponent();
            this.RegisterLeftRightBttn(bttnLeftRight);
            this.InitSearchCriteriaManager();
            this.InitDetailsPanelUI();
            // The designer bound this source only to the type. Binding it to the live
            // searchCriteria object lets the search controls read and write the object that
            // RefreshWholeList filters with.
            this.dlgSearchCustomerSearchCriteriaBindingSource.DataSource = searchCriteria;

            // A change to pricing schemes only redraws the grid; it does not rebuild the customer
            // list.
            PricingSchemeCacheListManager.Instance.WeakSubscribe(this.PricingSchemeCacheListManagerInstance_CacheUpdatedEvent);
            // Sorting moves rows to new indexes, so the row of the record in the details form must
            // be found and selected again.
            ctrlListingTable.Sorted += new EventHandler(ctrlListingTable_Sorted);
            this.ctrlListingTable.ClearSelection();

            // Records the search panel's starting width before any resize happens.
            oldSearchPanelWidth = ctrlSearchPanel.Width;

            // Adds an export entry to the grid's column-header context menu; clicking it runs
            // ExportThese.
            var exportMenuItem = new ToolStripMenuItem() { Text = "Export these customers" };
            exportMenuItem.Click += ExportThese;
            ctrlListingTable.AddColumnHeaderContextMenuStripItem(exportMenuItem);

            UILanguage.RegisterAndUpdateAll(this);
            // Placed after InitializeComponent so the columns exist. PinnedColumnVisibility is
            // passed in so the column settings can force some columns shown or hidden.
            ColumnSettingsManager.InitAdvancedColumnSettingsManager(this.CtrlListingTable, "SO_CustomerListing_Partial", "SO_CustomerListing_Full", PinnedColumnVisibility, ColorScheme.SalesBackground);

            this.ResumeLayout(false);
        }

        private void ExportThese(object sender, EventArgs e)
        {
            // Decides which final status-bar message is shown once the try block ends, whether or
            // not an exception was caught.
            var success = false;
            try
            {
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Operation, "Exporting selected customers...");

                // Takes the ids of every row in the grid's current filtered and sorted list, so
                // the export follows the active search rather than the single highlighted row. The
                // query is lazy and is only enumerated inside TryExportData.
                var customers = ctrlListingTable.FilteredSortList.Select(x => x.CustomerId);
                // The target path comes from the grid's GetFileName, and the export is limited to
                // the ids gathered above.
                ImpExpManager.Instance.TryExportData(ImpExpEnumEntitiesType.Enums.Customer, new FileInfo(ctrlListingTable.GetFileName()), customers);

                success = true;
            }
            catch(IOException x)
            {
                // File-system failures get a popup that tells the user what to check; the error is
                // then logged.
                DlgPopupDialog.ShowDialog(this.FindForm(), PopupDialogType.Error, "There was an error saving this file.  Check that you don't have this file open in another program (e.g. Excel) and that the directory is writable.");
                log.Error(x);
            }
            catch (Exception x)
            {
                // Any other failure goes to the standard exception handler and is logged; success
                // stays false.
                StandardExceptionHandler.PublicInstance.HandleException(x);
                log.Error(x);
            }

            // Either branch ends the progress bar, so the status bar never stays in its
            // in-progress state after an export attempt.
            if (success)
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Operation, "Successfully exported selected customers");
            else
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Error, "Error exporting customers");
        }

        /// <summary>
        /// Returns true or false to force a column shown or hidden, and null to leave it to the
        /// user's column settings. The Active column is forced visible whenever the Show filter is
        /// set to something other than Active. A custom column is forced hidden when its custom
        /// field is switched off. For example, if CustomerCustom3 is false, Custom3 returns false
        /// and stays hidden; if it is true, the result is null. Every other column returns null.
        /// </summary>
        public bool? PinnedColumnVisibility(DataGridViewColumn col)
        {
            if (col == IsActive)
                return (searchCriteria.Show != (int)EnumActive.Enums.Active);
            else if (col == Custom1)
                return CustomFields.Instance.CustomerCustom1 ? default(bool?) : false;
            else if (col == Custom2)
                return CustomFields.Instance.CustomerCustom2 ? default(bool?) : false;
            else if (col == Custom3)
                return CustomFields.Instance.CustomerCustom3 ? default(bool?) : false;
            else if (col == Custom4)
                return CustomFields.Instance.CustomerCustom4 ? default(bool?) : false;
            else if (col == Custom5)
                return CustomFields.Instance.CustomerCustom5 ? default(bool?) : false;
            else if (col == Custom6)
                return CustomFields.Instance.CustomerCustom6 ? default(bool?) : false;
            else if (col == Custom7)
                return CustomFields.Instance.CustomerCustom7 ? default(bool?) : false;
            else if (col == Custom8)
                return CustomFields.Instance.CustomerCustom8 ? default(bool?) : false;
            else if (col == Custom9)
                return CustomFields.Instance.CustomerCustom9 ? default(bool?) : false;
            else if (col == Custom10)
                return CustomFields.Instance.CustomerCustom10 ? default(bool?) : false;
            else
                return null;
        }

        /// <summary>
        /// base.OnLoad runs first. The customer cache subscription is made here, once the control
        /// is loading, rather than in the constructor.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.SuspendLayout();
            base.OnLoad(e);

            CustomerListCacheListManager.Instance.WeakSubscribe(this.CustomerListCacheListManagerInstance_CacheUpdatedEvent);
            // The handler keeps the search controls within the panel on later resizes. The direct
            // call that follows applies the current width straight away.
            ctrlSearchPanel.SizeChanged += new EventHandler(ctrlSearchPanel_SizeChanged);
            searchCriteriaManager.UpdateLayoutWidth();

            // Registers this control to receive option changes, then applies the current options
            // once so the headers, column settings and criteria match them from the start.
            OptionControlsManager.Instance.RegisterOptionControls(this);
            RefreshUIFromCompanyOrPersonalOptions();

            this.ResumeLayout(false);
        }
        #endregion

        #region Loading
        /// <summary>
        /// Copies the configured custom field names into the Custom1 to Custom10 column headers, so
        /// a renamed custom field shows its new name in the grid.
        /// </summary>
        private void InitListingColumns()
        {
            Custom1.HeaderText = CustomFields.Instance.CustomerCustomName1;
            Custom2.HeaderText = CustomFields.Instance.CustomerCustomName2;
            Custom3.HeaderText = CustomFields.Instance.CustomerCustomName3;
            Custom4.HeaderText = CustomFields.Instance.CustomerCustomName4;
            Custom5.HeaderText = CustomFields.Instance.CustomerCustomName5;
            Custom6.HeaderText = CustomFields.Instance.CustomerCustomName6;
            Custom7.HeaderText = CustomFields.Instance.CustomerCustomName7;
            Custom8.HeaderText = CustomFields.Instance.CustomerCustomName8;
            Custom9.HeaderText = CustomFields.Instance.CustomerCustomName9;
            Custom10.HeaderText = CustomFields.Instance.CustomerCustomName10;
        }
        #endregion

        #region Cache Update
        /// <summary>
        /// Order matters here. Headers are renamed first, then the column settings are refreshed,
        /// which uses PinnedColumnVisibility and the enabled custom field flags. Finally the search
        /// criteria list is rebuilt, so switched-off custom fields can no longer be searched.
        /// </summary>
        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            InitListingColumns();
            ColumnSettingsManager.RefreshColumnSettings();

            searchCriteriaManager.RefreshAvailableSearchCriteria();
        }

        // Sets maximum width so controls don't bleed outside of container
        private void ctrlSearchPanel_SizeChanged(object sender, EventArgs e)
        {
            searchCriteriaManager.UpdateLayoutWidth();
        }

        private void ctrlListingTable_Sorted(object sender, EventArgs e)
        {
            // Reselects the details record's row at its new position after the sort.
            this.SynchListingSelectionWithDetails();
        }

        private void PricingSchemeCacheListManagerInstance_CacheUpdatedEvent(object sender, EventArgs e)
        {
            // A disposed control, or one without a window handle, cannot accept BeginInvoke, so
            // the event is dropped.
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            if (this.InvokeRequired || ctrlListingTable.InvokeRequired)
            {
                // Posts this same handler to the UI thread and returns. When it runs again there,
                // InvokeRequired is false and the redraw happens.
                this.BeginInvoke(new EventHandler(this.PricingSchemeCacheListManagerInstance_CacheUpdatedEvent), new object[] { sender, e });
                return;
            }

            // Only repaints the existing rows, so displayed pricing scheme names can update
            // without refiltering.
            ctrlListingTable.RefreshTableView();
        }

        private void CustomerListCacheListManagerInstance_CacheUpdatedEvent(object sender, EventArgs e)
        {
            // Same guard as the pricing handler: nothing is done once the control is gone or has
            // no handle.
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            if (this.InvokeRequired || ctrlListingTable.InvokeRequired)
            {
                this.BeginInvoke(new EventHandler(this.CustomerListCacheListManagerInstance_CacheUpdatedEvent), new object[] { sender, e });
                return;
            }

            // Rebuilds the list under a lock on this control. userTriggered is false, so no
            // status-bar count is shown and no single result is opened automatically.
            using (var l = Renrenex.Rapid.Base.TimedLock.Lock(this))
                RefreshWholeList(false);
        }
        #endregion

        #region Helpers
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            // Passes this listing's visibility on to the details form whenever it changes.
            if (ctrlCustomer != null)
                ctrlCustomer.SetFormVisible(this.Visible);
        }
        #endregion

        #region Public Properties
        public bool TrySyncSelectionWithDetails
        {
            get
            {
                return _TrySyncSelectionWithDetails;
            }
            set
            {
                _TrySyncSelectionWithDetails = value;
            }
        }

        /// <summary>
        /// Exposes the grid to the base listing class and to the column settings set up in the
        /// constructor.
        /// </summary>
        public override RenrenexDataGridView CtrlListingTable
        {
            get
            {
                return ctrlListingTable;
            }
        }

        /// <summary>
        /// Tells the base listing class that this listing has a details panel.
        /// </summary>
        protected override bool HasDetailPanel
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Gives the base class the main split container, whose Panel2 hosts the details form.
        /// </summary>
        protected override SplitContainer CtrlMainSplitPanel
        {
            get
            {
                return ctrlMainSplitPanel;
            }
        }
        #endregion

        #region Populate List

        /// <summary>
        /// Adapter for ThreadPool.QueueUserWorkItem. The state object is the boxed bool passed in
        /// when the work is queued, and it is unboxed here.
        /// </summary>
        private void RefreshWholeListCallback(object userTriggered)
        {
            RefreshWholeList((bool)userTriggered);
        }

        public override void RefreshWholeList(bool userTriggered)
        {
            // When called from the thread pool, the call is posted to the UI thread with the same
            // argument, and the rest runs only there.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new BaseUserControl.BoolDelegate(this.RefreshWholeList), new object[] { userTriggered });
                return;
            }

            // Asks the cache manager to update the cache before the cache is read.
            CustomerListCacheListManager.Instance.TryUpdateCache();

            // Copies the current search control values into searchCriteria, so the filters built
            // next match what the user entered.
            searchCriteriaManager.Push(searchCriteria);
            // Builds a new list over the cached customers; the grid's current list is left alone
            // until it is replaced below.
            var newSortedList = FilterSortBindingList<CustomerListCacheObject>.New(CustomerListCacheListManager.Instance.Cache);

            var filters = searchCriteria.AddStandardSimpleFilters();

            ColumnSettingsManager.RefreshColumnSettings();
            // Keeps the sort of the grid's previous list if there was one. Otherwise it falls back
            // to the grid's default sort, which starts as Name ascending.
            newSortedList.ApplyFilterSortWithOldSortOrDefault(filters, ctrlListingTable.FilteredSortList, ctrlListingTable.GetDefaultSortProperty("Name"), ctrlListingTable.GetDefaultSortDirection(ListSortDirection.Ascending));

            // Swapping in the new list is what refreshes the grid rows.
            ctrlListingTable.FilteredSortList = newSortedList;

            if (this.ParentForm != null)
            {
                // Only searches made by the user report a count, for example "Customers" with the
                // number of grid rows, in the parent form's status bar.
                if (userTriggered)
                    ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Operation, LanguageHelper.GetMessage(MessageTemplate.TotalNumberDisplayed, "Customers", this.ctrlListingTable.Rows.Count.ToString()));
            }

            // The rows have changed, so the row for the record in the details form is found and
            // selected again.
            SynchListingSelectionWithDetails();
            // When a user search leaves exactly one customer, that customer is opened in the
            // details form without a click. The back/forward buttons are not updated for this.
            if (userTriggered && ctrlListingTable != null && ctrlListingTable.FilteredSortList != null && ctrlListingTable.FilteredSortList.Count == 1)
            {
                ChangeSelectedDetailsRecord(0, false);
            }
        }

        private void SynchListingSelectionWithDetails()
        {
            // Uses the id shown by the details form when it is an int; otherwise null is passed,
            // which also happens when there is no form.
            int? ctrlCustomerId = ctrlCustomer != null ? ctrlCustomer.CurrentShowingId as int? : null;
            ctrlListingTable.SelectAndScrollToLine(ctrlCustomerId);
        }
        #endregion

        #region Search
        // Called when search button is clicked
        private void bttnSearch_Click(object sender, EventArgs e)
        {
            // A user refresh runs on the calling UI thread and reports its count in the status
            // bar.
            RefreshWholeList(true);

            // Records the search in usage tracking after the refresh finishes.
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_Customer, UsageTracker.Action.Search);
        }

        // Right clicking the search button resets the search controls
        private void bttnSearch_MouseDown(object sender, MouseEventArgs e)
        {
            // Only a right mouse button press resets the criteria, and only once the manager
            // exists.
            if (e.Button == MouseButtons.Right && searchCriteriaManager != null)
            {
                searchCriteriaManager.ResetAllSearchCriteria();
            }
        }
        #endregion

        #region Details Panel
        public CtrlCustomerForm GetDetailsPanel()
        {
            return this.ctrlCustomer;
        }

        /// <summary>
        /// Creates the details form, gives it this listing as its parent listing, and docks it to
        /// fill Panel2. The designer gives Panel2 a minimum auto-scroll size of 649 by 563, so a
        /// smaller panel scrolls.
        /// </summary>
        private void InitDetailsPanelUI()
        {
            ctrlCustomer = new CtrlCustomerForm();
            ctrlCustomer.ParentListing = this;
            ctrlCustomer.Dock = DockStyle.Fill;
            ctrlMainSplitPanel.Panel2.Controls.Add(ctrlCustomer);
        }
        #endregion

        #region Table Interaction

        private void ctrlListingTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Opens the clicked row's customer and updates the back/forward buttons.
            ChangedSelectedRecordFromTableSelection();
        }

        private void ctrlListingTable_KeyUp(object sender, KeyEventArgs e)
        {
            // Uses KeyUp so the grid has already moved its selection when the new row is read.
            // Other keys are ignored.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                ChangedSelectedRecordFromTableSelection();
            }
        }

        private void ChangedSelectedRecordFromTableSelection()
        {
            // MultiSelect is off, so the first selected row is the only one. With no selection,
            // nothing happens.
            if (ctrlListingTable.SelectedRows.Count > 0)
            {
                ChangeSelectedDetailsRecord(ctrlListingTable.SelectedRows[0].Index, true);
            }
        }

        private void ChangeSelectedDetailsRecord(int rowIndex, bool updateUIBackForwardButton)
        {
            // Maps the grid row index to its cached customer. A null result means no record is
            // opened.
            CustomerListCacheObject x = (CustomerListCacheObject)ctrlListingTable.GetObjectFromIndex(rowIndex);
            if (x != null)
            {
                ShowRecord(x.CustomerId, updateUIBackForwardButton);
            }
        }
        #endregion

        #region Record Interaction
        public override NavigationResult ShowRecord(int id, bool updateUIBackForwardButton)
        {
            // Shortcut that does not pre-authorize navigating away from the current record.
            return ShowRecord(id, false, updateUIBackForwardButton);
        }

        public void ShowRecord(Customer c)
        {
            // Shows a customer object that the caller supplies rather than loading one by id. The
            // grid is then resynced and focused.
            this.ctrlCustomer.ShowRecord(c, true);
            SynchListingSelectionWithDetails();
            this.ActiveControl = ctrlListingTable;
        }

        public override NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
        {
            // The details form decides whether navigation happens. The grid is synced to whatever
            // record the form shows afterwards, and focus returns to the grid.
            NavigationResult navResult = ctrlCustomer.ShowRecord(id, preAuthorizeNavigateAway, updateUIBackForwardButton);
            SynchListingSelectionWithDetails();
            this.ActiveControl = ctrlListingTable;
            return navResult;
        }

        public override NavigationResult NewRecord()
        {
            // Both shorter overloads pass false down to the full overload.
            return NewRecord(false);
        }

        public override NavigationResult NewRecord(bool updateUIBackForwardButton)
        {
            return NewRecord(false, updateUIBackForwardButton);
        }

        public override NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
        {
            // After the form starts a new record, the grid selection is synced to the id the form
            // now reports.
            NavigationResult navResult = ctrlCustomer.NewRecord(preAuthorizeNavigateAway, updateUIBackForwardButton);
            SynchListingSelectionWithDetails();
            return navResult;
        }

        public override void RefreshCacheAndListingAsync()
        {
            // Only starts the cache update. The cache-updated event then rebuilds the list through
            // the subscription made in OnLoad.
            CustomerListCacheListManager.Instance.UpdateCacheAsync();
        }

        #region Validation
        private void ctrlListingTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Because DataError is handled here, the grid does not show its default error dialog
            // for bad cell values. The error is only logged: position as warnings, exception
            // message and stack trace as debug.
            log.Warn("DataGridView DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("DataGridView DataError End   -------------");
        }

        #endregion

        public override bool AllowNavigateAway()
        {
            // Leaving the listing is allowed only if the details form allows it.
            return ctrlCustomer.AllowNavigateAway();
        }
        #endregion

        #region Search Criteria
        public void InitSearchCriteriaManager()
        {
            // The manager builds its criteria controls inside splitContainer4.Panel1 and reads and
            // writes values through the binding source. "BASE_Customer" is the key passed for this
            // listing.
            searchCriteriaManager = new SearchCriteriaManager(this.splitContainer4.Panel1, this.dlgSearchCustomerSearchCriteriaBindingSource, "BASE_Customer");
            // Adding the manager to components means it is disposed along with this control.
            this.components.Add(this.searchCriteriaManager);
            // Searches started from the criteria controls refresh the list on the thread pool.
            this.searchCriteriaManager.SearchTriggered += new SearchCriteriaManager.SearchTriggeredEventHandler(this.searchCriteriaManager_SearchTriggered);
            // Captured before any criteria rows are added, so it stays the base distance without
            // criteria.
            this.initialSplitterDistance = this.ctrlFilterListingSplitPanel.SplitterDistance;

            // Criteria added to this list are the ones shown when no saved criteria layout can be
            // loaded: Name, Contact, Phone, Address1, Address2, City, State, Zip/Postal Code and
            // Country.
            List<CriteriaDefinition> defaultCriteria = new List<CriteriaDefinition>();

            // Registered before any criteria instance is added, so the first rows already resize
            // the filter area.
            searchCriteriaManager.UpdateSearchCriteriaSpace.AddHandler(this.searchCriteriaManager_UpdateSearchCriteriaSpace);

            //////////////////////////////
            CriteriaDefinition.CreateSearchCriteriaStandardEnumSingle showStandardEnum = new CriteriaDefinition.CreateSearchCriteriaStandardEnumSingle(typeof(EnumActive.Enums), "Show", false);
            // Show is a single-choice criterion over the active-status enum; its value is what
            // PinnedColumnVisibility checks.
            CriteriaDefinition showCriteria = new CriteriaDefinition((int)CustomerSearchType.Show, "Show");
            showCriteria.SetSearchCriteria(showStandardEnum);
            searchCriteriaManager.AllSearchCriteria.Add(showCriteria);
            //////////////////////////////
            CriteriaDefinition nameCriteria = new CriteriaDefinition((int)CustomerSearchType.Name, "Name");
            nameCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Name"));
            searchCriteriaManager.AllSearchCriteria.Add(nameCriteria);
            defaultCriteria.Add(nameCriteria);
            //////////////////////////////
            CriteriaDefinition contactNameCriteria = new CriteriaDefinition((int)CustomerSearchType.ContactName, "Contact");
            contactNameCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("ContactName"));
            searchCriteriaManager.AllSearchCriteria.Add(contactNameCriteria);
            defaultCriteria.Add(contactNameCriteria);
            //////////////////////////////
            CriteriaDefinition phoneCriteria = new CriteriaDefinition((int)CustomerSearchType.Phone, "Phone");
            phoneCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Phone"));
            searchCriteriaManager.AllSearchCriteria.Add(phoneCriteria);
            defaultCriteria.Add(phoneCriteria);
            //////////////////////////////
            CriteriaDefinition emailCriteria = new CriteriaDefinition((int)CustomerSearchType.Email, "Email");
            emailCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Email"));
            searchCriteriaManager.AllSearchCriteria.Add(emailCriteria);
            //////////////////////////////
            CriteriaDefinition websiteCriteria = new CriteriaDefinition((int)CustomerSearchType.Website, "Website");
            websiteCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Website"));
            searchCriteriaManager.AllSearchCriteria.Add(websiteCriteria);
            //////////////////////////////
            CriteriaDefinition address1Criteria = new CriteriaDefinition((int)CustomerSearchType.Address1, "Address1");
            address1Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Address1"));
            searchCriteriaManager.AllSearchCriteria.Add(address1Criteria);
            defaultCriteria.Add(address1Criteria);
            //////////////////////////////
            CriteriaDefinition address2Criteria = new CriteriaDefinition((int)CustomerSearchType.Address2, "Address2");
            address2Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Address2"));
            searchCriteriaManager.AllSearchCriteria.Add(address2Criteria);
            defaultCriteria.Add(address2Criteria);
            //////////////////////////////
            CriteriaDefinition cityCriteria = new CriteriaDefinition((int)CustomerSearchType.City, "City");
            cityCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("City"));
            searchCriteriaManager.AllSearchCriteria.Add(cityCriteria);
            defaultCriteria.Add(cityCriteria);
            //////////////////////////////
            CriteriaDefinition stateCriteria = new CriteriaDefinition((int)CustomerSearchType.State, "State");
            stateCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("State"));
            searchCriteriaManager.AllSearchCriteria.Add(stateCriteria);
            defaultCriteria.Add(stateCriteria);
            //////////////////////////////
            CriteriaDefinition postalCodeCriteria = new CriteriaDefinition((int)CustomerSearchType.PostalCode, "Zip/Postal Code");
            postalCodeCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("PostalCode"));
            searchCriteriaManager.AllSearchCriteria.Add(postalCodeCriteria);
            defaultCriteria.Add(postalCodeCriteria);
            //////////////////////////////
            CriteriaDefinition countryCriteria = new CriteriaDefinition((int)CustomerSearchType.Country, "Country");
            countryCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Country"));
            searchCriteriaManager.AllSearchCriteria.Add(countryCriteria);
            defaultCriteria.Add(countryCriteria);
            //////////////////////////////
            CriteriaDefinition currencyCriteria = new CriteriaDefinition((int)CustomerSearchType.Currency, "Pricing / Currency");

            // Currency filters by picking a pricing scheme entity and is matched against
            // DefaultPricingScheme.
            currencyCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardEntity(EnumEntities.Enum.PricingScheme, "DefaultPricingScheme", true));
            searchCriteriaManager.AllSearchCriteria.Add(currencyCriteria);
            //////////////////////////////
            CriteriaDefinition discountFromCriteria = new CriteriaDefinition((int)CustomerSearchType.DiscountFrom, "Discount From");
            // Discount From and Discount To are separate percentage criteria that together give a
            // lower and an upper bound.
            discountFromCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardPercentage("DiscountFrom"));
            searchCriteriaManager.AllSearchCriteria.Add(discountFromCriteria);
            //////////////////////////////
            CriteriaDefinition discountToCriteria = new CriteriaDefinition((int)CustomerSearchType.DiscountTo, "Discount To");
            discountToCriteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardPercentage("DiscountTo"));
            searchCriteriaManager.AllSearchCriteria.Add(discountToCriteria);
            //////////////////////////////
            CriteriaDefinition custom1Criteria = new CriteriaDefinitionCustomField((int)CustomerSearchType.Custom1, "Custom1", "CustomerCustomName1", "CustomerCustom1");
            custom1Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom1"));
            searchCriteriaManager.AllSearchCriteria.Add(custom1Criteria);
            //////////////////////////////
            CriteriaDefinition custom2Criteria = new CriteriaDefinitionCustomField((int)CustomerSearchType.Custom2, "Custom2", "CustomerCustomName2", "CustomerCustom2");
            custom2Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom2"));
            searchCriteriaManager.AllSearchCriteria.Add(custom2Criteria);
            //////////////////////////////
            CriteriaDefinition custom3Criteria = new CriteriaDefinitionCustomField((int)CustomerSearchType.Custom3, "Custom3", "CustomerCustomName3", "CustomerCustom3");
            custom3Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom3"));
            searchCriteriaManager.AllSearchCriteria.Add(custom3Criteria);
            //////////////////////////////
            CriteriaDefinition custom4Criteria = new CriteriaDefinitionCustomField((int)CustomerSearchType.Custom4, "Custom4", "CustomerCustomName4", "CustomerCustom4");
            custom4Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom4"));
            searchCriteriaManager.AllSearchCriteria.Add(custom4Criteria);
            //////////////////////////////
            CriteriaDefinition custom5Criteria = new CriteriaDefinitionCustomField((int)CustomerSearchType.Custom5, "Custom5", "CustomerCustomName5", "CustomerCustom5");
            custom5Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom5"));
            searchCriteriaManager.AllSearchCriteria.Add(custom5Criteria);
            //////////////////////////////
            CriteriaDefinition custom6Criteria = new CriteriaDefinitionCustomField((int)CustomerSearchType.Custom6, "Custom6", "CustomerCustomName6", "CustomerCustom6");
            custom6Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom6"));
            searchCriteriaManager.AllSearchCriteria.Add(custom6Criteria);
            //////////////////////////////
            CriteriaDefinition custom7Criteria = new CriteriaDefinitionCustomField((int)CustomerSearchType.Custom7, "Custom7", "CustomerCustomName7", "CustomerCustom7");
            custom7Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom7"));
            searchCriteriaManager.AllSearchCriteria.Add(custom7Criteria);
            //////////////////////////////
            CriteriaDefinition custom8Criteria = new CriteriaDefinitionCustomField((int)CustomerSearchType.Custom8, "Custom8", "CustomerCustomName8", "CustomerCustom8");
            custom8Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom8"));
            searchCriteriaManager.AllSearchCriteria.Add(custom8Criteria);
            //////////////////////////////
            CriteriaDefinition custom9Criteria = new CriteriaDefinitionCustomField((int)CustomerSearchType.Custom9, "Custom9", "CustomerCustomName9", "CustomerCustom9");
            custom9Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom9"));
            searchCriteriaManager.AllSearchCriteria.Add(custom9Criteria);
            //////////////////////////////
            CriteriaDefinition custom10Criteria = new CriteriaDefinitionCustomField((int)CustomerSearchType.Custom10, "Custom10", "CustomerCustomName10", "CustomerCustom10");
            custom10Criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom10"));
            searchCriteriaManager.AllSearchCriteria.Add(custom10Criteria);
            //////////////////////////////

            searchCriteriaManager.RefreshAvailableSearchCriteria();

            // When no saved criteria layout loads, the default criteria are added in the order
            // they were listed above.
            if (!searchCriteriaManager.LoadSearchCriteria())
            {
                foreach (CriteriaDefinition criteria in defaultCriteria)
                {
                    searchCriteriaManager.AddCriteriaInstance(criteria);
                }
            }
        }

        private void searchCriteriaManager_SearchTriggered(SearchCriteriaManager sender)
        {
            // Queued with true, so the refresh counts as user-triggered. RefreshWholeList then
            // moves itself back to the UI thread.
            ThreadPool.QueueUserWorkItem(new WaitCallback(RefreshWholeListCallback), true);
        }

        private void searchCriteriaManager_UpdateSearchCriteriaSpace(object sender, SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs args)
        {
            // Grows or shrinks the search area to fit the criteria rows. For example, 49 plus a
            // total height of 60 gives a splitter distance of 109.
            this.ctrlFilterListingSplitPanel.SplitterDistance = this.initialSplitterDistance + args.TotalHeight;
        }

        private void lnkAddSearchCriteria_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Adds an instance of the first definition in the list, which is the Show criterion.
            this.searchCriteriaManager.AddCriteriaInstance(this.searchCriteriaManager.AllSearchCriteria[0]);
        }
        #endregion
    }
}
