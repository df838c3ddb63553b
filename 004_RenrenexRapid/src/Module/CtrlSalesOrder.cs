/*
 * Hosts a sales order listing screen with a search panel of criteria rows on top, a paged grid of
 * SalesOrderListingObject rows under it, and a CtrlSalesOrderForm detail panel in the second pane
 * of the main splitter. A SearchCriteriaManager owns the criteria rows. A search pushes their
 * values into searchCriteria, copies that into a new SalesOrderListingCriteria and asks the paged
 * base class to refresh the grid. Record navigation through ShowRecord, NewRecord and
 * AllowNavigateAway is handed to the detail form, and afterwards the grid selection is moved to
 * the record the form shows. Refreshes queued on the thread pool are marshalled back to the UI
 * thread before any search runs.
 */
using System; 
using System.Collections.Generic; 
using System.ComponentModel; 
using System.Drawing; 
using System.Linq;
using System.Reflection;
using System.Threading; 
using System.Windows.Forms; 
using Renrenex.Rapid.Base; 
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// The generic arguments tie the paged base class to the sales order list, row and criteria
	/// types. IControlByOptions lets OptionControlsManager register this control in OnLoad so that
	/// option changes reach RefreshUIFromCompanyOrPersonalOptions.
	/// </summary>
	public class CtrlSalesOrder : Renrenex.Rapid.Base.BasePagedListingControl<SalesOrderListingList,SalesOrderListingObject,SalesOrderListingCriteria>, IControlByOptions    
    { 		 
		#region Local Variables 
		// ------------------------ LOCAL VARIABLES ------------------------ 
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType); 
		 
		/// <summary>
		/// Backing store for the TrySyncSelectionWithDetails property; it starts false.
		/// </summary>
		private bool _TrySyncSelectionWithDetails = false; 
		 
        /// <summary>
        /// Kept so that UpdateSearchDate can add an Order Date row when none is present. This
        /// definition is not part of the default criteria, so it may be absent from the panel.
        /// </summary>
        private Renrenex.Rapid.Base.CriteriaDefinition orderDateRangeCriteriaDefinition;
        /// <summary>
        /// Kept so that UpdateSearchStatus can add a Status row when the user has removed it.
        /// </summary>
        private Renrenex.Rapid.Base.CriteriaDefinition statusCriteriaDefinition;

		 
		/// <summary>
		/// The criteria the paged base class reads through ListingSearchCriteria.
		/// ApplySimpleSearchFilter replaces the object on each search instead of changing it in
		/// place.
		/// </summary>
		private SalesOrderListingCriteria listingSearchCriteria = new SalesOrderListingCriteria(); 
		/// <summary>
		/// The object the binding source points at. SearchCriteriaManager.Push writes the UI values
		/// into it and Pull reads them back out.
		/// </summary>
		private SalesOrderListingSearchCriteria searchCriteria = new SalesOrderListingSearchCriteria(); 
		 
        /// <summary>
        /// The detail panel. It is created in InitDetailsPanelUI, and almost every navigation
        /// method delegates to it, so it must exist before those methods run.
        /// </summary>
        private CtrlSalesOrderForm ctrlSalesOrder; 
        /// <summary>
        /// Created in InitSearchCriteriaManager and added to components, so it is disposed together
        /// with this control.
        /// </summary>
        private Renrenex.Rapid.Base.SearchCriteriaManager searchCriteriaManager;
        /// <summary>
        /// Splitter position captured before any criteria rows exist. Row height is added on top of
        /// it in searchCriteriaManager_UpdateSearchCriteriaSpace.
        /// </summary>
        private int initialSplitterDistance;		 
		#endregion 
        /// <summary>
        /// Gives the base class the designer-built grid, so paging, sorting and selection code in
        /// the base class operate on ctrlListingTable.
        /// </summary>
        public override Renrenex.Rapid.Base.RenrenexDataGridViewWithCachedListing<SalesOrderListingObject> CtrlCachedListingTable
        {
            get {return this.ctrlListingTable;}
        } 
		/// <summary>
		/// Tells the base class that this listing has a detail pane beside it, namely the form that
		/// InitDetailsPanelUI docks into Panel2.
		/// </summary>
		protected override bool HasDetailPanel {get{return true;}} 
        /// <summary>
        /// The splitter whose Panel1 holds search plus grid and whose Panel2 holds the detail form;
        /// the base class uses it for its layout switching.
        /// </summary>
        protected override System.Windows.Forms.SplitContainer CtrlMainSplitPanel 
        {get{ return this.ctrlMainSplitPanel;}} 
        /// <summary>
        /// The order matters. Designer controls must exist before the criteria manager is built
        /// over splitContainer4 and the binding source. The detail form must exist before anything
        /// calls it. Layout stays suspended until the end, so the many additions cause one layout
        /// pass.
        /// </summary>
        public CtrlSalesOrder() 
        {	 
            this.SuspendLayout(); 
			InitializeComponent(); 
			RegisterLeftRightBttn(bttnLeftRight); 
            // oldSearchPanelWidth is a base-class field, seeded here with the designer width.
            this.oldSearchPanelWidth = this.ctrlSearchPanel.Width; 
			InitSearchCriteriaManager(); 
			InitDetailsPanelUI(); 
            // Replaces the designer's typeof(...) data source with the live instance, so the
            // criteria controls bind to the same object that Push and Pull use.
            this.dlgSearchSalesOrderSearchCriteriaBindingSource.DataSource = this.searchCriteria; 
            this.ctrlListingTable.ClearSelection();  
            // Wired only after InitSearchCriteriaManager, because the handler dereferences
            // searchCriteriaManager.
            this.ctrlSearchPanel.SizeChanged += new System.EventHandler(this.ctrlSearchPanel_SizeChanged);
            ToolStripMenuItem tsmiExportThese = new ToolStripMenuItem{ Text = "Export these sales orders"};
            tsmiExportThese.Click += new EventHandler(ExportThese);
            this.ctrlListingTable.AddColumnHeaderContextMenuStripItem(tsmiExportThese);
            UILanguage.RegisterAndUpdateAll(this);

            // PinnedColumnVisibility is passed as a callback, so enabling or disabling custom
            // fields controls whether the Custom1 to Custom3 columns may appear.
            ColumnSettingsManager.InitAdvancedColumnSettingsManager(CtrlListingTable, "SO_SalesOrderListing_Partial", "SO_SalesOrderListing_Full", PinnedColumnVisibility, ColorScheme.SalesBackground);

            this.ResumeLayout(false); 
        } 

        /// <summary>
        /// Static entry point used elsewhere. It asks the root window to perform the
        /// new-sales-order submenu action and casts the control that action returns, so the action
        /// must yield a CtrlSalesOrder or the cast throws. It then switches to the partial listing
        /// with the detail layout and loads the given id.
        /// </summary>
        static internal void ShowNewSalesOrderTab(int salesOrderId)
        {
            CtrlSalesOrder ctrlSalesOrder = (CtrlSalesOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.S_NewSO);

            ctrlSalesOrder.Show(ShowPanel.PartialListingWithDetails);
            ctrlSalesOrder.ShowRecord(salesOrderId);
        }

        /// <summary>
        /// Handler for the grid header's Export item. It exports the ids of every row in
        /// FilteredSortList, meaning the rows passing the current filter and not just the selected
        /// one. The file name comes from the grid's GetFileName. An IOException shows a dialog that
        /// suggests the file is locked or the folder is read-only. Any other exception goes to the
        /// standard handler. Both kinds are logged and leave success false, so the final status
        /// message reports the error.
        /// </summary>
        private void ExportThese(object sender, EventArgs e)
        {
            bool success = false;
            try
            {
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Working, "Exporting selected sales orders...");
                // Deferred LINQ query, so the list is read only when TryExportData enumerates it.
                IEnumerable<int> idsList = from x in ctrlListingTable.FilteredSortList select x.SalesOrderId;
                ImpExpManager.Instance.TryExportData(ImpExpEnumEntitiesType.Enums.SalesOrder, new System.IO.FileInfo(ctrlListingTable.GetFileName()), idsList);
                success = true;
            }
            catch (System.IO.IOException ex)
            {
                Renrenex.Rapid.Base.DlgPopupDialog.ShowDialog(FindForm(), PopupDialogType.Error, "There was an error saving this file.  Check that you don't have this file open in another program (e.g. Excel) and that the directory is writable.");
                log.Error(ex);
            }
            catch (System.Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                log.Error(ex);
            }
            if (success)
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Working, "Successfully exported selected sales orders");
            else
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Error, "Error exporting sales orders");
        }

        /// <summary>
        /// Visibility callback for ColumnSettingsManager. It returns false for a custom column
        /// whose custom field is switched off. It returns null for an enabled custom column and for
        /// every other column. Example: if SalesOrderCustom2 is false and SalesOrderCustom1 is
        /// true, Custom2 yields false while Custom1 and OrderNumber yield null.
        /// </summary>
        public bool? PinnedColumnVisibility(DataGridViewColumn col)
        {
            if(col == Custom1)
            {
                if(CustomFields.Instance.SalesOrderCustom1)
                	return null;
                return false;
            }
            if(col == Custom2)
            {
                if(CustomFields.Instance.SalesOrderCustom2)
                	return null;
                return false;
            }
            if(col == Custom3)
            {
                if(CustomFields.Instance.SalesOrderCustom3)
                	return null;
                return false;
            }
            return null;
        }

        /// <summary>
        /// Runs once the control is loaded. It re-measures the criteria layout against the current
        /// width and registers for option changes. It then applies the options once, so custom
        /// column headers and criteria reflect the current settings from the first display.
        /// </summary>
        protected override void OnLoad(EventArgs e) 
        { 
            this.SuspendLayout(); 
            this.searchCriteriaManager.UpdateLayoutWidth(); 
            OptionControlsManager.Instance.RegisterOptionControls(this); 
            RefreshUIFromCompanyOrPersonalOptions(); 
            this.ResumeLayout(false); 
        } 
        /// <summary>
        /// Copies the configured custom field names into the three custom column headers, replacing
        /// the designer's placeholder text.
        /// </summary>
        private void InitListingColumns() 
        { 
			this.Custom1.HeaderText = CustomFields.Instance.SalesOrderCustomName1; 
			this.Custom2.HeaderText = CustomFields.Instance.SalesOrderCustomName2; 
			this.Custom3.HeaderText = CustomFields.Instance.SalesOrderCustomName3; 
        } 
        /// <summary>
        /// Keeps the criteria rows fitted to the search panel as it is resized.
        /// </summary>
        private void ctrlSearchPanel_SizeChanged(object sender, EventArgs e) 
        { 
            this.searchCriteriaManager.UpdateLayoutWidth(); 
        } 
		/// <summary>
		/// Called on load and by the options manager. It renames the custom columns, reapplies
		/// column settings, and refreshes which criteria are offered; the custom-field criteria are
		/// CriteriaDefinitionCustomField entries tied to the same option names.
		/// </summary>
		public void RefreshUIFromCompanyOrPersonalOptions() 
		{ 
			this.InitListingColumns(); ColumnSettingsManager.RefreshColumnSettings(); 
			this.searchCriteriaManager.RefreshAvailableSearchCriteria(); 
		} 
        /// <summary>
        /// Mirrors this control's visibility onto the detail form. ctrlSalesOrder is created in the
        /// constructor, before the control can become visible.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) 
        { 
            base.OnVisibleChanged(e); 
            this.ctrlSalesOrder.SetFormVisible(this.Visible); 
        } 
        public bool TrySyncSelectionWithDetails 
        { 
            get{ return _TrySyncSelectionWithDetails;} 
            set{ _TrySyncSelectionWithDetails = value; } 
        } 

        private void DisposeCleanup() 
        { 
        } 
        /// <summary>
        /// Selects and scrolls the grid to the id the detail form is showing. A null form, or a
        /// CurrentShowingId that is not an int, passes null instead.
        /// </summary>
        public override void SynchListingSelectionWithDetails() 
        {   
            this.ctrlListingTable.SelectAndScrollToLine(this.ctrlSalesOrder == null ? (int?)null : this.ctrlSalesOrder.CurrentShowingId as int?); 
        } 

        //PAGED
        protected override SortOrder DefaultSortOrder { get { return SortOrder.Descending; } }

        /// <summary>
        /// With the descending sort order this puts the highest order numbers first until the user
        /// sorts otherwise.
        /// </summary>
        protected override string DefaultSortPropertyName { get { return "OrderNumber"; } }

        protected override string ListingObjectNameSingular { get { return "Sales Order"; } }

        protected override string ListingObjectNamePlural { get { return "Sales Orders"; } }

        public override SalesOrderListingCriteria ListingSearchCriteria { get { return listingSearchCriteria; } }
         

        /// <summary>
        /// Sets every existing Order Date row to the given range. A matching row with an unexpected
        /// control type still counts as found, so no extra row is added for it. With no Order Date
        /// row, one is added from the stored definition and filled in. The search then runs as
        /// user-triggered.
        /// </summary>
        public void UpdateSearchDate(DateRange dateRange)
        {
            bool anyCriteriaUpdated = false;
            foreach (Renrenex.Rapid.Base.SearchCriteriaManager.CriteriaInstance ci in searchCriteriaManager.CurrentSearchCriteria)
            {
                if (ci.Definition.PropertyName == "OrderDateRange")
                {
                    anyCriteriaUpdated = true;
                    if (ci.ValueControl is Renrenex.Rapid.Base.CtrlDropdownHostDateRange)
                        (ci.ValueControl as Renrenex.Rapid.Base.CtrlDropdownHostDateRange).DateRange = dateRange;
                }
            }
            if (!anyCriteriaUpdated)
            {
                Renrenex.Rapid.Base.SearchCriteriaManager.CriteriaInstance ci = searchCriteriaManager.AddCriteriaInstance(orderDateRangeCriteriaDefinition);
                if (ci != null && ci.ValueControl is Renrenex.Rapid.Base.CtrlDropdownHostDateRange)
                {
                    (ci.ValueControl as Renrenex.Rapid.Base.CtrlDropdownHostDateRange).DateRange = dateRange;
                }
             }
            ApplySimpleSearchFilter(true);            
        }

        /// <summary>
        /// Same pattern as UpdateSearchDate, for the Status multi-select. The caller decides
        /// whether the resulting refresh counts as user-triggered.
        /// </summary>
        public void UpdateSearchStatus(List<int> status, bool userTriggered)
        {
            bool anyCriteriaUpdated = false;
            foreach (Renrenex.Rapid.Base.SearchCriteriaManager.CriteriaInstance ci in searchCriteriaManager.CurrentSearchCriteria)
            {
                if (ci.Definition.PropertyName == "OrderStatusList")
                {
                    anyCriteriaUpdated = true;
                    if (ci.ValueControl is Renrenex.Rapid.Base.CtrlDropdownEnumDisplay)
                        (ci.ValueControl as Renrenex.Rapid.Base.CtrlDropdownEnumDisplay).SelectedValues = status;
                }
            }
            if (!anyCriteriaUpdated)
            {
                Renrenex.Rapid.Base.SearchCriteriaManager.CriteriaInstance ci = searchCriteriaManager.AddCriteriaInstance(statusCriteriaDefinition);
                if (ci != null && ci.ValueControl is Renrenex.Rapid.Base.CtrlDropdownEnumDisplay)
                {
                    (ci.ValueControl as Renrenex.Rapid.Base.CtrlDropdownEnumDisplay).SelectedValues = status;
                }
            }
            ApplySimpleSearchFilter(userTriggered);
        }

        /// <summary>
        /// Takes an object so that it fits an object-argument callback signature. The argument must
        /// be a boxed bool or the cast throws.
        /// </summary>
        void ApplySimpleSearchFilterCallback(object userTriggered)
        {
            ApplySimpleSearchFilter((bool)userTriggered);
        }

        /// <summary>
        /// Push must happen first. It copies the criteria rows into searchCriteria, and the new
        /// SalesOrderListingCriteria is built from that object. The base class then reloads the
        /// whole list from ListingSearchCriteria.
        /// </summary>
        public void ApplySimpleSearchFilter(bool userTriggered)
        {
            searchCriteriaManager.Push(searchCriteria);
            listingSearchCriteria = new SalesOrderListingCriteria(searchCriteria);
            RefreshWholeList(userTriggered);
        }

        //PAGED
        protected override void DoRefreshUIFromSearch()
        {
            searchCriteriaManager.Pull(searchCriteria);
        }

        /// <summary>
        /// A Refresh click reruns the search and records a search action for usage tracking.
        /// </summary>
        private void bttnSearch_Click(object sender, EventArgs e)
        {
            ApplySimpleSearchFilter(true);
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Sales, UsageTracker.Entity.Sales_SO, UsageTracker.Action.Search);
        } 
        /// <summary>
        /// Right-clicking the Refresh button clears all criteria rows back to their reset state. It
        /// does not run a search by itself.
        /// </summary>
        private void bttnSearch_MouseDown(object sender, MouseEventArgs e) 
        { 
            if(e.Button == MouseButtons.Right && this.searchCriteriaManager != null) 
            { 
            	this.searchCriteriaManager.ResetAllSearchCriteria(); 
            } 
        } 
        /// <summary>
        /// Builds the detail form with a back-reference to this listing and fills the second
        /// splitter pane with it. It is called once, from the constructor.
        /// </summary>
        private void InitDetailsPanelUI() 
        { 
			this.ctrlSalesOrder = new CtrlSalesOrderForm(); 
			this.ctrlSalesOrder.ParentListing = this; 
            this.ctrlSalesOrder.Dock = System.Windows.Forms.DockStyle.Fill; 
			this.ctrlMainSplitPanel.Panel2.Controls.Add(this.ctrlSalesOrder);
        } 
        #region Event Handler 
        /// <summary>
        /// Clicks and up or down arrow keys both move the current row, so both tell the base class
        /// to load the newly selected record into the detail panel.
        /// </summary>
        private void ctrlListingTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) 
        { 
            this.ChangedSelectedRecordFromTableSelection(); 
        } 
        private void ctrlListingTable_KeyUp(object sender, KeyEventArgs e) 
        { 
            if(e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) 
            { 
                this.ChangedSelectedRecordFromTableSelection(); 
            } 
        } 
        #endregion 
        #region Public 
		/// <summary>
		/// Overload for an already-loaded SalesOrder object. After the form shows it, the grid
		/// follows the selection and keyboard focus returns to the grid.
		/// </summary>
		public void ShowRecord(SalesOrder so) 
		{ 
			this.ctrlSalesOrder.ShowRecord(so, true); 
			this.SynchListingSelectionWithDetails(); 
			this.ActiveControl = this.ctrlListingTable; 
		} 
		/// <summary>
		/// Overload chain: ShowRecord(42) becomes ShowRecord(42, false), then ShowRecord(42, false,
		/// false). Navigation is therefore not pre-authorised and the back and forward buttons are
		/// not updated.
		/// </summary>
		public override NavigationResult ShowRecord(int id) 
		{ 
			return this.ShowRecord(id,false); 
		} 
		/// <summary>
		/// The bool here is the back/forward flag. Pre-authorisation is always passed as false.
		/// </summary>
		public override NavigationResult ShowRecord(int id, bool updateUIBackForwardButton) 
		{ 
			return this.ShowRecord(id,false,updateUIBackForwardButton); 
		} 
		public override NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton) 
		{ 
			// The detail form decides whether navigation is allowed and returns the outcome. The
			// grid sync and focus change below run whatever the result is.
			NavigationResult result = this.ctrlSalesOrder.ShowRecord(id,preAuthorizeNavigateAway, updateUIBackForwardButton); 
			this.SynchListingSelectionWithDetails(); 
			this.ActiveControl = this.ctrlListingTable; 
			return result; 
		} 
        		/// <summary>
        		/// Shorthand for the full overload with neither pre-authorisation nor back/forward
        		/// update.
        		/// </summary>
        		public NavigationResult NewRecord(EnumSalesOrderType.Enums orderType) 
		{ 
			return this.NewRecord(orderType, false, false); 
		} 
		public NavigationResult NewRecord(EnumSalesOrderType.Enums orderType, bool updateUIBackForwardButton) 
		{ 
			return this.NewRecord(orderType, false, updateUIBackForwardButton); 
		} 
		/// <summary>
		/// Only an OK result switches the detail form to the Order tab. A refused or failed
		/// navigation leaves the current tab in place, but the grid is resynced in every case.
		/// </summary>
		public NavigationResult NewRecord(EnumSalesOrderType.Enums  orderType, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton) 
		{ 
			NavigationResult result = this.ctrlSalesOrder.NewRecord(orderType, preAuthorizeNavigateAway,updateUIBackForwardButton); 
			if(result == NavigationResult.OK) 
			{ 
				this.ShowTab(Tabs.Order); 
			} 
			this.SynchListingSelectionWithDetails(); 
			return result; 
		} 
		/// <summary>
		/// Base-class override. It always creates a plain Order type and does not switch tabs.
		/// </summary>
		public override NavigationResult NewRecord() 
		{ 
			NavigationResult result = this.ctrlSalesOrder.NewRecord(EnumSalesOrderType.Enums.Order); 
			this.SynchListingSelectionWithDetails(); 
			return result; 
		} 
        /// <summary>
        /// Queues the refresh on the thread pool and returns at once. The work itself hops back to
        /// the UI thread.
        /// </summary>
        public override void RefreshCacheAndListingAsync() 
        { 
            ThreadPool.QueueUserWorkItem( RefreshCacheAndListing ); 
        } 
        /// <summary>
        /// Adapter that matches the thread pool's object-argument callback signature.
        /// </summary>
        void RefreshCacheAndListing(object state) 
        { 
			RefreshCacheAndListing(); 
        } 

        delegate void RefreshCacheAndListing_Callback();
        /// <summary>
        /// Entry for both the pool thread and the UI thread. A disposed control, or one without a
        /// window handle, is skipped, because BeginInvoke needs a handle. Off the UI thread the
        /// method posts itself back with BeginInvoke and returns. On the second pass InvokeRequired
        /// is false, and the search runs under TimedLock with userTriggered false.
        /// </summary>
        void RefreshCacheAndListing() 
        { 
            if (this.IsDisposed || !this.IsHandleCreated) 
            { 
                return; 
            } 

            if (this.InvokeRequired)
            {
                RefreshCacheAndListing_Callback cb = new RefreshCacheAndListing_Callback(RefreshCacheAndListing);
                this.BeginInvoke(cb);
                return;
            }
            using (TimedLock.Lock(this))
            {
                this.ApplySimpleSearchFilter(false);
            }
        } 
        #endregion 
        #region Tab Control 
		/// <summary>
		/// The numeric values are passed through to the detail form's ShowTab, so the order of the
		/// members matters to that form.
		/// </summary>
		public enum Tabs 
		{ 
			Order = 0, 
			Pick = 1, 
			Pack = 2, 
			Ship = 3, 
			Invoice = 4, 
			Return = 5, 
			Restock = 6, 
			SWOrder = 7 
		} 
		public void ShowTab(Tabs t) 
		{ 
			this.ctrlSalesOrder.ShowTab(t); 
		} 
		#endregion 
		#region DataError handling 
		/// <summary>
		/// Attaching this handler stops the grid from showing its default error dialog, so a bad
		/// cell value is only logged. Position goes to Warn and the exception detail to Debug.
		/// </summary>
		private void ctrlListingTable_DataError(object sender, DataGridViewDataErrorEventArgs e) 
		{ 
			log.Warn("DataGridView DataError Start -------------"); 
			log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex); 
			log.Debug(e.Exception.Message); 
			log.Debug(e.Exception.StackTrace); 
			log.Warn("DataGridView DataError End   -------------"); 
		} 
		#endregion 
        #region IOptionControl Members 
        /// <summary>
        /// Explicit implementation that forwards to Control.IsDisposed, so the options manager can
        /// tell when this control is gone.
        /// </summary>
        bool IControlByOptions.IsDisposed 
        { 
            get 
            { 
                return this.IsDisposed; 
            } 
        } 
        #endregion 
		#region Control Can NavigateAway 
		/// <summary>
		/// The listing has no unsaved state of its own, so the detail form alone decides whether
		/// the user may leave.
		/// </summary>
		public override bool AllowNavigateAway() 
		{ 
			return this.ctrlSalesOrder.AllowNavigateAway(); 
		} 
		#endregion 
        #region SearchCriteriaManager 
        /// <summary>
        /// Builds the manager over splitContainer4.Panel1 with the binding source and the
        /// "SO_SalesOrder" key. It registers every available criterion, in the order they are
        /// offered. It then restores saved criteria if LoadSearchCriteria returns true. Otherwise
        /// it adds the defaults: Order #, Status and Customer.
        /// </summary>
        public void InitSearchCriteriaManager() 
        { 
            this.searchCriteriaManager = new Renrenex.Rapid.Base.SearchCriteriaManager(this.splitContainer4.Panel1, this.dlgSearchSalesOrderSearchCriteriaBindingSource, "SO_SalesOrder"); 
            this.components.Add(this.searchCriteriaManager); 
            this.searchCriteriaManager.SearchTriggered += new Renrenex.Rapid.Base.SearchCriteriaManager.SearchTriggeredEventHandler(this.searchCriteriaManager_SearchTriggered); 
            // Read before any criteria rows are added, so it is the base height that row space is
            // added to.
            this.initialSplitterDistance = this.ctrlFilterListingSplitPanel.SplitterDistance; 
            List<Renrenex.Rapid.Base.CriteriaDefinition> defaultCriteria = new List<Renrenex.Rapid.Base.CriteriaDefinition>();
            // UpdateSearchCriteriaSpace is used through AddHandler rather than +=, so the handler
            // is attached by that method of the manager.
            this.searchCriteriaManager.UpdateSearchCriteriaSpace.AddHandler(new EventHandler<Renrenex.Rapid.Base.SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs>(searchCriteriaManager_UpdateSearchCriteriaSpace)); 
 
            { //ADD INDIVIDUAL CRITERIA HERE 
                // Added first, so it is AllSearchCriteria[0], the row that
                // lnkAddSearchCriteria_LinkClicked adds.
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(1, "Order #"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("OrderNumber")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
                defaultCriteria.Add(cd);
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(2, "Order Date"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardDateRange("OrderDateRange")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
                // Order Date is offered but is not a default row. Keeping the definition lets
                // UpdateSearchDate add it when needed.
                this.orderDateRangeCriteriaDefinition = cd;
            } 
            { 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(4, "Status"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti(EnumSalesOrderStatus.List, "OrderStatusList")); 
                // Kept for UpdateSearchStatus and also added to the default rows.
                this.statusCriteriaDefinition = cd;
                this.searchCriteriaManager.AllSearchCriteria.Add(cd);
                defaultCriteria.Add(cd);
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                // The customer picker is fixed to active customers; EnableShow false stops the user
                // widening it.
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(5, "Customer"); 
                // The picker uses a customer filter fixed to active customers before it is
                // attached to the criteria definition.
                Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCustomer csc = new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCustomer("CustomerId"); 
                DlgSearchCustomer_SearchCriteria criteria = new DlgSearchCustomer_SearchCriteria(); 
                criteria.Show = (int)EnumActive.Enums.Active;  
                criteria.EnableShow = false; 
                csc.SetFilter(criteria); 
                cd.SetSearchCriteria(csc); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
                defaultCriteria.Add(cd);
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(6, "P.O. #"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("PONumber")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(7, "Sales Rep"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("SalesRep")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(9, "Location"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardLocation("LocationId", (string)null, false)); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(8, "Req. Ship Date"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardDateRange("RequestShipDateRange")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(22, "Shipped Date"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardDateRange("ShippedDateRange")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(10, "Due Date"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardDateRange("DueDateRange")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(12, "Total From"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalTotalFrom")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(13, "Total To"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalTotalTo")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(14, "Paid From"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalPaidFrom")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(15, "Paid To"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalPaidTo")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(16, "Balance From"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalBalanceFrom")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(17, "Balance To"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalBalanceTo")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinition(18, "Contact Name"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("ContactName")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                // Custom-field criteria carry both the option names for the label and for the
                // enabled flag, matching the properties used by InitListingColumns and
                // PinnedColumnVisibility.
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinitionCustomField(19, "Custom1", "SalesOrderCustomName1", "SalesOrderCustom1"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom1")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinitionCustomField(20, "Custom2", "SalesOrderCustomName2", "SalesOrderCustom2"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom2")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
            { //ADD INDIVIDUAL CRITERIA HERE 
                Renrenex.Rapid.Base.CriteriaDefinition cd = new Renrenex.Rapid.Base.CriteriaDefinitionCustomField(21, "Custom3", "SalesOrderCustomName3", "SalesOrderCustom3"); 
                cd.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom3")); 
                this.searchCriteriaManager.AllSearchCriteria.Add(cd); 
            } 
 
             
            // Applied before LoadSearchCriteria, so that both restoring saved rows and adding the
            // defaults choose only from criteria that are currently available.
            this.searchCriteriaManager.RefreshAvailableSearchCriteria(); 
 
            // A false return means nothing was restored, and only then are the three defaults
            // added. Example: on a first run the panel opens with Order #, Status and Customer
            // rows.
            if (!this.searchCriteriaManager.LoadSearchCriteria()) 
            { 
                //DECIDE DEFAULT SEARCH CRITERIA HERE 
                foreach (Renrenex.Rapid.Base.CriteriaDefinition cd in defaultCriteria) 
                { 
                    this.searchCriteriaManager.AddCriteriaInstance(cd); 
                } 
            } 
        } 
        void searchCriteriaManager_SearchTriggered(Renrenex.Rapid.Base.SearchCriteriaManager sender) 
        { 
            // Runs the search on the UI thread and always counts it as user-triggered.
            ApplySimpleSearchFilter(true); 
        } 
        /// <summary>
        /// Grows or shrinks the search area to fit the rows. Example: an initial distance of 49 and
        /// rows totalling 75 pixels give a splitter distance of 124.
        /// </summary>
        void searchCriteriaManager_UpdateSearchCriteriaSpace(object sender, Renrenex.Rapid.Base.SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs args) 
        { 
            this.ctrlFilterListingSplitPanel.SplitterDistance = this.initialSplitterDistance + args.TotalHeight; 
        } 
        /// <summary>
        /// Always adds an Order # row, since that definition was registered first.
        /// </summary>
        private void lnkAddSearchCriteria_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e) 
        { 
            this.searchCriteriaManager.AddCriteriaInstance(this.searchCriteriaManager.AllSearchCriteria[0]); 
        } 
        #endregion 
        #region DISPOSE 
        /// <summary> 
        /// Clean up any resources being used. 
        /// </summary> 
        protected override void Dispose(bool disposing) 
        { 
            // Runs before components are disposed, and on both the disposing and finalizer paths.
            DisposeCleanup(); 

            // components holds the criteria manager, the tooltip provider and the binding source,
            // so they are released here, but only when disposing is true.
            if (disposing && (components != null)) 
            { 
                components.Dispose(); 
            } 
 
            base.Dispose(disposing); 
        } 
        #endregion 
 
        #region Component Designer generated code 
 
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor. 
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
            this.ctrlMainSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlFilterListingSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.searchSplitContainer = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.bttnLeftRight = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlSearchPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.bttnSearch = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlListingTable = new Renrenex.Rapid.Base.RenrenexDataGridViewWithCachedListing<SalesOrderListingObject>();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.dlgSearchSalesOrderSearchCriteriaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.OrderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CustomerName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PONumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.requestShipDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dueDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shippedDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderTotalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountPaidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.invoiceBalanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrlMainSplitPanel.Panel1.SuspendLayout();
            this.ctrlMainSplitPanel.SuspendLayout();
            this.ctrlFilterListingSplitPanel.Panel1.SuspendLayout();
            this.ctrlFilterListingSplitPanel.Panel2.SuspendLayout();
            this.ctrlFilterListingSplitPanel.SuspendLayout();
            this.searchSplitContainer.Panel1.SuspendLayout();
            this.searchSplitContainer.Panel2.SuspendLayout();
            this.searchSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bttnLeftRight)).BeginInit();
            this.ctrlSearchPanel.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlgSearchSalesOrderSearchCriteriaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlMainSplitPanel
            // 
            this.ctrlMainSplitPanel.BackColor = System.Drawing.Color.DarkGray;
            this.ctrlMainSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainSplitPanel.Name = "ctrlMainSplitPanel";
            // 
            // ctrlMainSplitPanel.Panel1
            // 
            this.ctrlMainSplitPanel.Panel1.BackColor = System.Drawing.Color.FromArgb(212, 249, 98);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlFilterListingSplitPanel);
            this.ctrlMainSplitPanel.Panel1.Padding = new System.Windows.Forms.Padding(7, 2, 5, 7);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel1, visualTip1);
            this.ctrlMainSplitPanel.Panel1MinSize = 250;
            // 
            // ctrlMainSplitPanel.Panel2
            // 
            this.ctrlMainSplitPanel.Panel2.AutoScroll = true;
            this.ctrlMainSplitPanel.Panel2.AutoScrollMinSize = new System.Drawing.Size(649, 563);
            this.ctrlMainSplitPanel.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlMainSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(5, 2, 6, 5);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel2, visualTip2);
            this.ctrlMainSplitPanel.Size = new System.Drawing.Size(1014, 632);
            this.ctrlMainSplitPanel.SplitterDistance = 250;
            this.ctrlMainSplitPanel.SplitterWidth = 2;
            this.ctrlMainSplitPanel.TabIndex = 1;
            this.ctrlMainSplitPanel.TabStop = true;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel, visualTip3);
            // 
            // ctrlFilterListingSplitPanel
            // 
            this.ctrlFilterListingSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlFilterListingSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlFilterListingSplitPanel.IsSplitterFixed = true;
            this.ctrlFilterListingSplitPanel.Location = new System.Drawing.Point(7, 2);
            this.ctrlFilterListingSplitPanel.Name = "ctrlFilterListingSplitPanel";
            this.ctrlFilterListingSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlFilterListingSplitPanel.Panel1
            // 
            this.ctrlFilterListingSplitPanel.Panel1.Controls.Add(this.searchSplitContainer);
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel1, visualTip4);
            // 
            // ctrlFilterListingSplitPanel.Panel2
            // 
            this.ctrlFilterListingSplitPanel.Panel2.Controls.Add(this.ctrlListingTable);
            this.ctrlFilterListingSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel2, visualTip5);
            this.ctrlFilterListingSplitPanel.Size = new System.Drawing.Size(238, 623);
            this.ctrlFilterListingSplitPanel.SplitterDistance = 49;
            this.ctrlFilterListingSplitPanel.SplitterWidth = 3;
            this.ctrlFilterListingSplitPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel, visualTip6);
            // 
            // searchSplitContainer
            // 
            this.searchSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.searchSplitContainer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.searchSplitContainer.IsSplitterFixed = true;
            this.searchSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.searchSplitContainer.Name = "searchSplitContainer";
            this.searchSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // searchSplitContainer.Panel1
            // 
            this.searchSplitContainer.Panel1.Controls.Add(this.bttnLeftRight);
            this.searchSplitContainer.Panel1.Controls.Add(this.label5);
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel1, visualTip7);
            this.searchSplitContainer.Panel1MinSize = 23;
            // 
            // searchSplitContainer.Panel2
            // 
            this.searchSplitContainer.Panel2.Controls.Add(this.ctrlSearchPanel);
            this.searchSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel2, visualTip8);
            this.searchSplitContainer.Size = new System.Drawing.Size(238, 49);
            this.searchSplitContainer.SplitterDistance = 23;
            this.searchSplitContainer.SplitterWidth = 1;
            this.searchSplitContainer.TabIndex = 2;
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer, visualTip9);
            // 
            // bttnLeftRight
            // 
            this.bttnLeftRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnLeftRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bttnLeftRight.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Listing_Table_Expand;
            this.bttnLeftRight.Location = new System.Drawing.Point(219, 4);
            this.bttnLeftRight.Name = "bttnLeftRight";
            this.bttnLeftRight.Size = new System.Drawing.Size(14, 14);
            this.bttnLeftRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bttnLeftRight.TabIndex = 28;
            this.bttnLeftRight.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.bttnLeftRight, visualTip10);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(121, 191, 0);
            this.label5.Location = new System.Drawing.Point(3, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.TabIndex = 26;
            this.label5.Text = "Search";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip11);
            // 
            // ctrlSearchPanel
            // 
            this.ctrlSearchPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSearchPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(114, 193, 93);
            this.ctrlSearchPanel.Controls.Add(this.splitContainer4);
            this.ctrlSearchPanel.Curvature = 3;
            this.ctrlSearchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSearchPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlSearchPanel.Name = "ctrlSearchPanel";
            this.ctrlSearchPanel.Size = new System.Drawing.Size(236, 25);
            this.ctrlSearchPanel.StickyParent = null;
            this.ctrlSearchPanel.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlSearchPanel, visualTip12);
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel1, visualTip13);
            this.splitContainer4.Panel1MinSize = 0;
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.bttnSearch);
            this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel2, visualTip14);
            this.splitContainer4.Size = new System.Drawing.Size(236, 25);
            this.splitContainer4.SplitterDistance = 2;
            this.splitContainer4.SplitterWidth = 1;
            this.splitContainer4.TabIndex = 293;
            this.visualTipProvider1.SetVisualTip(this.splitContainer4, visualTip15);
            // 
            // bttnSearch
            // 
            this.bttnSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnSearch.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.bttnSearch.BackColor2 = System.Drawing.Color.FromArgb(225, 225, 225);
            this.bttnSearch.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnSearch.BorderColor = System.Drawing.Color.FromArgb(200, 200, 200);
            this.bttnSearch.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnSearch.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnSearch.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            this.bttnSearch.Location = new System.Drawing.Point(173, 1);
            this.bttnSearch.Name = "bttnSearch";
            this.bttnSearch.OverriddenSize = new System.Drawing.Size(60, 21);
            this.bttnSearch.Size = new System.Drawing.Size(60, 21);
            this.bttnSearch.TabIndex = 38;
            this.bttnSearch.Text = "&Refresh";
            this.bttnSearch.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnSearch, visualTip16);
            this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
            this.bttnSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bttnSearch_MouseDown);
            // 
            // ctrlListingTable
            // 
            this.ctrlListingTable.AllowUserToAddRows = false;
            this.ctrlListingTable.AllowUserToDeleteRows = false;
            this.ctrlListingTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(228, 252, 129);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlListingTable.AutoGenerateColumns = false;
            this.ctrlListingTable.BackgroundColor = System.Drawing.Color.FromArgb(228, 242, 217);
            this.ctrlListingTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(188, 229, 74);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlListingTable.ColumnHeadersHeight = 40;
            this.ctrlListingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlListingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.OrderNumber,
            this.orderDateDataGridViewTextBoxColumn,
            this.orderStatusDataGridViewTextBoxColumn,
            this.CustomerName,
            this.PONumber,
            this.LocationColumn,
            this.requestShipDateDataGridViewTextBoxColumn,
            this.dueDateDataGridViewTextBoxColumn,
            this.shippedDateDataGridViewTextBoxColumn,
            this.orderTotalDataGridViewTextBoxColumn,
            this.amountPaidDataGridViewTextBoxColumn,
            this.invoiceBalanceDataGridViewTextBoxColumn,
            this.Custom1,
            this.Custom2,
            this.Custom3});
            this.ctrlListingTable.CustomActive = true;
            this.ctrlListingTable.CustomReadOnly = true;
            this.ctrlListingTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlListingTable.EnableHeadersVisualStyles = false;
            this.ctrlListingTable.GridColor = System.Drawing.Color.FromArgb(248, 248, 248);
            this.ctrlListingTable.Location = new System.Drawing.Point(0, 0);
            this.ctrlListingTable.LossSelectionOnUnfocus = false;
            this.ctrlListingTable.MultiSelect = false;
            this.ctrlListingTable.Name = "ctrlListingTable";
            this.ctrlListingTable.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(136, 198, 237);
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ctrlListingTable.RowHeadersVisible = false;
            this.ctrlListingTable.RowHeadersWidth = 25;
            this.ctrlListingTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(244, 255, 182);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(121, 191, 0);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlListingTable.ColumnSettingsTableName = "SO_Listing";
            this.ctrlListingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlListingTable.ShowGridBorder = false;
            this.ctrlListingTable.Size = new System.Drawing.Size(236, 571);
            this.ctrlListingTable.StandardTab = true;
            this.ctrlListingTable.TabIndex = 30;
            this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip17);
            this.ctrlListingTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctrlListingTable_CellMouseClick);
            this.ctrlListingTable.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.base_ctrlListingTable_CellMouseDoubleClick);
            this.ctrlListingTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlListingTable_DataError);
            this.ctrlListingTable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ctrlListingTable_KeyUp);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(244, 255, 182);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(228, 252, 129);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(166, 216, 57);
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.System;
            // 
            // dlgSearchSalesOrderSearchCriteriaBindingSource
            // 
            this.dlgSearchSalesOrderSearchCriteriaBindingSource.DataSource = typeof(SalesOrderListingSearchCriteria);
            // 
            // OrderNumber
            // 
            this.OrderNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.OrderNumber.DataPropertyName = "OrderNumber";
            this.OrderNumber.FillWeight = 60F;
            this.OrderNumber.HeaderText = "Order #";
            this.OrderNumber.Name = "OrderNumber";
            this.OrderNumber.ReadOnly = true;
            // 
            // orderDateDataGridViewTextBoxColumn
            // 
            this.orderDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.orderDateDataGridViewTextBoxColumn.DataPropertyName = "OrderDate";
            this.orderDateDataGridViewTextBoxColumn.FillWeight = 60F;
            this.orderDateDataGridViewTextBoxColumn.HeaderText = "Order Date";
            this.orderDateDataGridViewTextBoxColumn.Name = "orderDateDataGridViewTextBoxColumn";
            this.orderDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.orderDateDataGridViewTextBoxColumn.Visible = false;
            // 
            // orderStatusDataGridViewTextBoxColumn
            // 
            this.orderStatusDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.orderStatusDataGridViewTextBoxColumn.DataPropertyName = "StrOrderStatus";
            this.orderStatusDataGridViewTextBoxColumn.FillWeight = 60F;
            this.orderStatusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.orderStatusDataGridViewTextBoxColumn.Name = "orderStatusDataGridViewTextBoxColumn";
            this.orderStatusDataGridViewTextBoxColumn.ReadOnly = true;
            this.orderStatusDataGridViewTextBoxColumn.Visible = false;
            // 
            // CustomerName
            // 
            this.CustomerName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CustomerName.DataPropertyName = "CustomerName";
            this.CustomerName.FillWeight = 150F;
            this.CustomerName.HeaderText = "Customer";
            this.CustomerName.Name = "CustomerName";
            this.CustomerName.ReadOnly = true;
            this.CustomerName.Visible = false;
            // 
            // PONumber
            // 
            this.PONumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.PONumber.DataPropertyName = "PONumber";
            this.PONumber.FillWeight = 60F;
            this.PONumber.HeaderText = "P.O. #";
            this.PONumber.Name = "PONumber";
            this.PONumber.ReadOnly = true;
            this.PONumber.Visible = false;
            // 
            // LocationColumn
            // 
            this.LocationColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.LocationColumn.DataPropertyName = "LocationName";
            this.LocationColumn.FillWeight = 80F;
            this.LocationColumn.HeaderText = "Location";
            this.LocationColumn.Name = "Location";
            this.LocationColumn.ReadOnly = true;
            this.LocationColumn.Visible = false;
            // 
            // requestShipDateDataGridViewTextBoxColumn
            // 
            this.requestShipDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.requestShipDateDataGridViewTextBoxColumn.DataPropertyName = "RequestShipDate";
            this.requestShipDateDataGridViewTextBoxColumn.FillWeight = 60F;
            this.requestShipDateDataGridViewTextBoxColumn.HeaderText = "Requested Ship Date";
            this.requestShipDateDataGridViewTextBoxColumn.Name = "requestShipDateDataGridViewTextBoxColumn";
            this.requestShipDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.requestShipDateDataGridViewTextBoxColumn.Visible = false;
            // 
            // dueDateDataGridViewTextBoxColumn
            // 
            this.dueDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dueDateDataGridViewTextBoxColumn.DataPropertyName = "DueDate";
            this.dueDateDataGridViewTextBoxColumn.FillWeight = 60F;
            this.dueDateDataGridViewTextBoxColumn.HeaderText = "Due Date";
            this.dueDateDataGridViewTextBoxColumn.Name = "dueDateDataGridViewTextBoxColumn";
            this.dueDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.dueDateDataGridViewTextBoxColumn.Visible = false;
            // 
            // shippedDateDataGridViewTextBoxColumn
            // 
            this.shippedDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.shippedDateDataGridViewTextBoxColumn.DataPropertyName = "ShippedDate";
            this.shippedDateDataGridViewTextBoxColumn.FillWeight = 60F;
            this.shippedDateDataGridViewTextBoxColumn.HeaderText = "Shipped Date";
            this.shippedDateDataGridViewTextBoxColumn.Name = "shippedDateDataGridViewTextBoxColumn";
            this.shippedDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.shippedDateDataGridViewTextBoxColumn.Visible = false;
            // 
            // orderTotalDataGridViewTextBoxColumn
            // 
            this.orderTotalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.orderTotalDataGridViewTextBoxColumn.DataPropertyName = "CurrencyTotalTotal";
            this.orderTotalDataGridViewTextBoxColumn.FillWeight = 60F;
            this.orderTotalDataGridViewTextBoxColumn.HeaderText = "Total";
            this.orderTotalDataGridViewTextBoxColumn.Name = "orderTotalDataGridViewTextBoxColumn";
            this.orderTotalDataGridViewTextBoxColumn.ReadOnly = true;
            this.orderTotalDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.orderTotalDataGridViewTextBoxColumn.Visible = false;
            // 
            // amountPaidDataGridViewTextBoxColumn
            // 
            this.amountPaidDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.amountPaidDataGridViewTextBoxColumn.DataPropertyName = "CurrencyTotalPaid";
            this.amountPaidDataGridViewTextBoxColumn.FillWeight = 60F;
            this.amountPaidDataGridViewTextBoxColumn.HeaderText = "Paid";
            this.amountPaidDataGridViewTextBoxColumn.Name = "amountPaidDataGridViewTextBoxColumn";
            this.amountPaidDataGridViewTextBoxColumn.ReadOnly = true;
            this.amountPaidDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.amountPaidDataGridViewTextBoxColumn.Visible = false;
            // 
            // invoiceBalanceDataGridViewTextBoxColumn
            // 
            this.invoiceBalanceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.invoiceBalanceDataGridViewTextBoxColumn.DataPropertyName = "CurrencyTotalBalance";
            this.invoiceBalanceDataGridViewTextBoxColumn.FillWeight = 60F;
            this.invoiceBalanceDataGridViewTextBoxColumn.HeaderText = "Balance";
            this.invoiceBalanceDataGridViewTextBoxColumn.Name = "invoiceBalanceDataGridViewTextBoxColumn";
            this.invoiceBalanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.invoiceBalanceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.invoiceBalanceDataGridViewTextBoxColumn.Visible = false;
            // 
            // Custom1
            // 
            this.Custom1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom1.DataPropertyName = "Custom1";
            this.Custom1.HeaderText = "Custom1";
            this.Custom1.Name = "Custom1";
            this.Custom1.ReadOnly = true;
            this.Custom1.Visible = false;
            // 
            // Custom2
            // 
            this.Custom2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom2.DataPropertyName = "Custom2";
            this.Custom2.HeaderText = "Custom2";
            this.Custom2.Name = "Custom2";
            this.Custom2.ReadOnly = true;
            this.Custom2.Visible = false;
            // 
            // Custom3
            // 
            this.Custom3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom3.DataPropertyName = "Custom3";
            this.Custom3.HeaderText = "Custom3";
            this.Custom3.Name = "Custom3";
            this.Custom3.ReadOnly = true;
            this.Custom3.Visible = false;
            // 
            // CtrlSalesOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlMainSplitPanel);
            this.Name = "CtrlSalesOrder";
            this.Size = new System.Drawing.Size(1014, 632);
            this.visualTipProvider1.SetVisualTip(this, visualTip22);
            this.ctrlMainSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlMainSplitPanel.ResumeLayout(false);
            this.ctrlFilterListingSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlFilterListingSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlFilterListingSplitPanel.ResumeLayout(false);
            this.searchSplitContainer.Panel1.ResumeLayout(false);
            this.searchSplitContainer.Panel1.PerformLayout();
            this.searchSplitContainer.Panel2.ResumeLayout(false);
            this.searchSplitContainer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bttnLeftRight)).EndInit();
            this.ctrlSearchPanel.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dlgSearchSalesOrderSearchCriteriaBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Container created in InitializeComponent. InitSearchCriteriaManager also adds the
        /// criteria manager to it, so Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlMainSplitPanel;
        /// <summary>
        /// Horizontal splitter with a fixed top pane. Its SplitterDistance is driven by
        /// searchCriteriaManager_UpdateSearchCriteriaSpace, not by the user.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
        /// <summary>
        /// Returned by CtrlCachedListingTable to the base class, and the source of FilteredSortList
        /// for export.
        /// </summary>
        private Renrenex.Rapid.Base.RenrenexDataGridViewWithCachedListing<SalesOrderListingObject> ctrlListingTable;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer searchSplitContainer;
        private System.Windows.Forms.Label label5;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlSearchPanel;
        /// <summary>
        /// Panel1 hosts the criteria rows built by the manager. The fixed Panel2 holds the Refresh
        /// button.
        /// </summary>
        private System.Windows.Forms.SplitContainer splitContainer4;
        /// <summary>
        /// Labelled "&amp;Refresh", so Alt+R triggers the same Click handler.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlStyledButton bttnSearch;
        private System.Windows.Forms.BindingSource dlgSearchSalesOrderSearchCriteriaBindingSource;
        private System.Windows.Forms.PictureBox bttnLeftRight;
        private System.Windows.Forms.DataGridViewTextBoxColumn OrderNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderStatusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CustomerName;
        private System.Windows.Forms.DataGridViewTextBoxColumn PONumber;
        /// <summary>
        /// The designer gives this column the Name "Location", which differs from the field name.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn LocationColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn requestShipDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn dueDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn shippedDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderTotalDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountPaidDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn invoiceBalanceDataGridViewTextBoxColumn;
        /// <summary>
        /// The three custom columns start hidden with placeholder headers. InitListingColumns
        /// renames them, and PinnedColumnVisibility keeps them hidden while their custom field is
        /// off.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom3;
        #endregion 
    } 
} 
