/*
 * Shows a searchable, paged listing of purchase orders beside an editing form for the order picked
 * in the grid. Criteria rows kept by a SearchCriteriaManager are pushed into a
 * PurchaseOrderListingSearchCriteria object, which is wrapped in a new
 * PurchaseOrderListingCriteria and handed to RefreshWholeList to reload the grid, while Pull
 * copies the values back the other way. Clicks and Up or Down keys in the grid ask for the details
 * to follow the selection. The ShowRecord and NewRecord overloads go the other way: they drive the
 * details form first and then move the grid selection to match. Background refreshes are queued on
 * the thread pool and return to the UI thread before searching, and OnLoad applies the current
 * options and registers the control for later option changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Threading;
using Renrenex.Rapid.Base;
using System.Drawing;
using Renrenex.Rapid.Base.Properties;
namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Summary description for ctrlPurchaseOrder.
	/// </summary>
	public class CtrlPurchaseOrder :BasePagedListingControl<PurchaseOrderListingList, PurchaseOrderListingObject, PurchaseOrderListingCriteria>,IControlByOptions
	{
		#region Data Members


		/// <summary>
		/// Backing field for the public TrySyncSelectionWithDetails property, starting as false.
		/// </summary>
		private bool _TrySyncSelectionWithDetails = false;

		/// <summary>
		/// Designer container created first in InitializeComponent. The tooltip provider, the
		/// binding source and later the search criteria manager are added to it, and Dispose
		/// releases them all through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlMainSplitPanel;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
		
		/// <summary>
		/// One logger shared by every instance, named after this class. It records export failures
		/// and grid data errors.
		/// </summary>
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		private Renrenex.Rapid.Base.CriteriaDefinition orderDateRangeCriteriaDefinition;
		private Renrenex.Rapid.Base.CriteriaDefinition statusCriteriaDefinition;
		/// <summary>
		/// The details form is created in InitDetailsPanelUI, not by the designer, and is docked in
		/// Panel2 of the main split container.
		/// </summary>
		private CtrlPurchaseOrderForm ctrlPurchaseOrder;
		/// <summary>
		/// Grid of cached listing rows. Its FilteredSortList is what ExportThese reads, and its
		/// selection is what SynchListingSelectionWithDetails moves.
		/// </summary>
		private Renrenex.Rapid.Base.RenrenexDataGridViewWithCachedListing<PurchaseOrderListingObject> ctrlListingTable;
		/// <summary>
		/// Created in InitSearchCriteriaManager during construction. It lays its criteria rows out
		/// in Panel1 of splitContainer4.
		/// </summary>
		private Renrenex.Rapid.Base.SearchCriteriaManager searchCriteriaManager;
		private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
		private Renrenex.Rapid.Base.CtrlStyledSplitContainer searchSplitContainer;
		private System.Windows.Forms.Label label5;
		private Renrenex.Rapid.Base.CtrlCustomPanel ctrlSearchPanel;
		private System.Windows.Forms.SplitContainer splitContainer4;
		private Renrenex.Rapid.Base.CtrlStyledButton bttnSearch;
		/// <summary>
		/// Binding source handed to the search criteria manager, so the criteria rows bind through
		/// it to the searchCriteria object.
		/// </summary>
		private System.Windows.Forms.BindingSource dlgSearchPurchaseOrderSearchCriteriaBindingSource;
		/// <summary>
		/// Small picture button in the search title bar, handed to the base class in the
		/// constructor through RegisterLeftRightBttn.
		/// </summary>
		private PictureBox bttnLeftRight;
		/// <summary>
		/// Height of the filter area before any criteria rows exist.
		/// searchCriteriaManager_UpdateSearchCriteriaSpace adds the rows' total height to this base
		/// value.
		/// </summary>
		private int initialSplitterDistance;
		private DataGridViewTextBoxColumn OrderNumber;
		private DataGridViewTextBoxColumn orderDateDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn orderStatusDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn VendorName;
		private DataGridViewTextBoxColumn VendorOrderNumber;
		private DataGridViewTextBoxColumn LocationColumn;
		private DataGridViewTextBoxColumn requestShipDateDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn dueDateDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn orderTotalDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn amountPaidDataGridViewTextBoxColumn;
		private DataGridViewTextBoxColumn paymentBalanceDataGridViewTextBoxColumn;
		/// <summary>
		/// The three custom columns get their header text from InitListingColumns and their
		/// visibility override from PinnedColumnVisibility, both driven by CustomFields options.
		/// </summary>
		private DataGridViewTextBoxColumn Custom1;
		private DataGridViewTextBoxColumn Custom2;
		private DataGridViewTextBoxColumn Custom3;

		#endregion

		#region Constructors

		/// <summary>
		/// The steps below run in a fixed sequence: designer layout, the left-right button,
		/// criteria, the details form, binding, the header menu, language and column settings.
		/// Layout stays suspended throughout and is resumed once at the end.
		/// </summary>
		public CtrlPurchaseOrder():base()
		{
			//
			// Required for Windows Form Designer support
			//
			this.SuspendLayout();

			// Every later step in this constructor uses controls created here, so this call has to
			// come first.
			InitializeComponent();
			
			// Hands the expand picture box to the base class before any other setup touches the
			// layout.
			this.RegisterLeftRightBttn(this.bttnLeftRight);

			// The criteria manager must be built before the binding source gets its data source
			// and before the width below is recorded.
			this.InitSearchCriteriaManager();

			this.oldSearchPanelWidth = this.ctrlSearchPanel.Width;
			//init the detail's so they are not null.
			this.InitDetailsPanelUI();

			// This replaces the type set in InitializeComponent with the live criteria instance
			// that Push and Pull work on.
			this.dlgSearchPurchaseOrderSearchCriteriaBindingSource.DataSource = this.searchCriteria;
			// Leaves no row highlighted when the control is first shown, before any record is
			// loaded into the details form.
			this.ctrlListingTable.ClearSelection();

			// Wired after the criteria manager exists, because the handler calls UpdateLayoutWidth
			// on it.
			ctrlSearchPanel.SizeChanged += new EventHandler(ctrlSearchPanel_SizeChanged);

			// Creates and sets up a context menu strip
			ToolStripMenuItem menuItem;
			// The menu item is added to the grid's column header context menu. Clicking it runs
			// ExportThese on the rows currently listed.
			menuItem = new ToolStripMenuItem();
			menuItem.Text = "Export these purchase orders";
			menuItem.Click += new EventHandler(ExportThese);
			this.ctrlListingTable.AddColumnHeaderContextMenuStripItem(menuItem);

			// Runs after all child controls and the menu item exist, so the language update
			// reaches them.
			UILanguage.RegisterAndUpdateAll(this);

            // The two names are the keys under which the partial and full column layouts are
            // stored. PinnedColumnVisibility lets the custom-field options override those layouts.
            this.ColumnSettingsManager.InitAdvancedColumnSettingsManager(this.CtrlListingTable,
                                                                          "PO_PurchaseOrderListing_Partial", "PO_PurchaseOrderListing_Full",
                                                                         new AdvancedColumnSettingsManager.PinnedColumnVisibilityDelegate(this.PinnedColumnVisibility),
                                                                          Renrenex.Rapid.Base.ColorScheme.PurchasingBackground);

            // Passing false resumes layout without forcing an immediate layout pass.
            this.ResumeLayout(false);
		}

		#endregion

        #region Public Static Methods

        /// <summary>
        /// Opens a fresh purchase order tab through the root window. The tab is switched to the
        /// partial listing with details view and then loads the given order id into its details
        /// form.
        /// </summary>
        static internal void ShowNewPurchaseOrderTab(int purchaseOrderId)
        {
            // The cast assumes the P_NewPO action returns this control type. The panel is shown
            // before the record so the details area is visible when the record loads.
            CtrlPurchaseOrder newTab = (CtrlPurchaseOrder)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.P_NewPO);
            newTab.Show(ShowPanel.PartialListingWithDetails);
            newTab.ShowRecord(purchaseOrderId);
        }

        #endregion

        #region Private Interactive Listing Methods

        /// <summary>
        /// The ids come from the grid's FilteredSortList, so every row in the current filtered list
        /// is exported in that list's order, not just the highlighted row.
        /// </summary>
        void ExportThese(object sender, EventArgs e)
        {
            // Starts false and stays false unless the export call returns without throwing. It
            // picks the final status bar message.
            bool success = false;

            // The hosting form must implement IFormWithStatusBar, since the status calls cast
            // ParentForm to it.
            try
            {
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Product, "Exporting selected purchase orders...");

                // Export our loaded data
                System.Collections.Generic.IEnumerable<int> ids = this.ctrlListingTable.FilteredSortList.Select(x => x.PurchaseOrderId);
                // The target file name comes from the grid's GetFileName. Because ids is a
                // deferred LINQ query, the Select runs only while TryExportData enumerates it.
                ImpExpManager.Instance.TryExportData(ImpExpEnumEntitiesType.Enums.PutIn, new System.IO.FileInfo(this.ctrlListingTable.GetFileName()), ids);

                // Reached only when TryExportData returns normally.
                success = true;

            }
            catch (System.IO.IOException err)
            {
                // An IOException gets its own message about locked or read-only files. Any other
                // exception goes to the standard handler, and both are logged.
                DlgPopupDialog.ShowDialog(this.FindForm(), PopupDialogType.Error, "There was an error saving this file.  Check that you don't have this file open in another program (e.g. Excel) and that the directory is writable.");
                log.Error(err);
            }
            catch (Exception err)
            {
                StandardExceptionHandler.PublicInstance.HandleException(err);
                log.Error(err);
            }

            // Success is set only after TryExportData returns, so any caught exception ends with
            // the error status.
            if (success)
            {
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Product, "Successfully exported selected purchase orders");
            }
            else
            {
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Error, "Error exporting purchase orders");
            }
        }
        #endregion
        #region Header and Pin related things

        /// <summary>
        /// Passed to InitAdvancedColumnSettingsManager in the constructor as the pinned visibility
        /// delegate, and compared by reference against the three custom column fields. Example:
        /// with PurchaseOrderCustom2 switched off, Custom2 returns false and is hidden, while
        /// Custom1 with its option on returns null and keeps its saved layout.
        /// </summary>
        public Nullable<bool> PinnedColumnVisibility(DataGridViewColumn col)
        {
            // Only a custom column whose field is switched off returns false. Enabled custom
            // fields and every other column return null.
            if (col == this.Custom1)
            {
                // The cast gives the conditional a Nullable<bool> type. Otherwise null and false
                // have no common type and the line does not compile.
                return CustomFields.Instance.PurchaseOrderCustom1 ? (Nullable<bool>)null : false;
            }
            // Same rule as Custom1, driven by the PurchaseOrderCustom2 option.
            if (col == this.Custom2)
            {
                return CustomFields.Instance.PurchaseOrderCustom2 ? (Nullable<bool>)null : false;
            }
            // Same rule again, driven by the PurchaseOrderCustom3 option.
            if (col == this.Custom3)
            {
                return CustomFields.Instance.PurchaseOrderCustom3 ? (Nullable<bool>)null : false;
            }
            // Null leaves every non-custom column to the stored partial or full layout.
            return null;
        }


        /// <summary>
        /// Takes the customfield names and changes the corresponding column.
        /// Should be called when customfields change.
        /// </summary>
        private void InitListingColumns()
        {
            // Each header takes the user-defined name from the options. An option change reaches
            // here through RefreshUIFromCompanyOrPersonalOptions.
            this.Custom1.HeaderText = CustomFields.Instance.PurchaseOrderCustomName1;
            this.Custom2.HeaderText = CustomFields.Instance.PurchaseOrderCustomName2;
            this.Custom3.HeaderText = CustomFields.Instance.PurchaseOrderCustomName3;
        }
        #endregion

        #region RedoPanelLayout - When the ctrlSearchPanel changes, change the size of the seach criteria to match the size
        /// <summary>
        /// Subscribed in the constructor after the criteria manager has been built.
        /// </summary>
        private void ctrlSearchPanel_SizeChanged(object sender, EventArgs e)
        {
            // This keeps the criteria rows as wide as the search panel whenever the panel is
            // resized.
            this.searchCriteriaManager.UpdateLayoutWidth();
        }
        #endregion 

        #region RefreshUIFromCompanyOrPersonalOptions
        /// <summary>
        /// Header names are set before the column settings refresh, and the search criteria are
        /// refreshed so custom fields that were switched on or off appear or disappear.
        /// </summary>
        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            this.InitListingColumns();
            this.ColumnSettingsManager.RefreshColumnSettings();
            this.searchCriteriaManager.RefreshAvailableSearchCriteria();
        }
        #endregion

        /// <summary>
        /// Gets all the seting and other information when the form loads
        ///
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            // base.OnLoad raises the Load event before this control adjusts its own layout.
            base.OnLoad(e);
            this.SuspendLayout();

            //We need to fix the width
            this.searchCriteriaManager.UpdateLayoutWidth();
            // Registration lets option changes call RefreshUIFromCompanyOrPersonalOptions.
            // IControlByOptions.IsDisposed exposes this control's disposal state through that
            // interface.
            OptionControlsManager.Instance.RegisterOptionControls(this);
            // Applies the current options once at load, so headers, column visibility and custom
            // criteria match them before any option changes.
            this.RefreshUIFromCompanyOrPersonalOptions();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Make sure to show the form when necessary
        /// </summary>
        /// <param name="e"></param>
        protected override void OnVisibleChanged(EventArgs e)
        {
            // The base handler runs first, so this.Visible already holds the new state when it is
            // copied to the details form.
            base.OnVisibleChanged(e);
            // The details form is shown and hidden together with this control.
            this.ctrlPurchaseOrder.SetFormVisible(this.Visible);
        }

        #region Properties
        /// <summary>
        /// Reads and writes the backing field with no checks or side effects.
        /// </summary>
        public bool TrySyncSelectionWithDetails
        {
            get { return _TrySyncSelectionWithDetails; }
            set { _TrySyncSelectionWithDetails = value; }
        }
        #endregion 

        #region DisposeCleanup - Any necessary clean-up to avoid resource and memory leaks goes here.
        /// <summary>
        /// Called first in Dispose, before the components container is released.
        /// </summary>
        private void DisposeCleanup()
        {
        }
        #endregion

        #region BasePagedListingControl Abstract Override Members

        /// <summary>
        /// Gets the default sort order to use for the listing
        /// </summary>
        protected override System.Windows.Forms.SortOrder DefaultSortOrder
        {
            // The listing sorts by OrderNumber, descending, by default.
            get { return System.Windows.Forms.SortOrder.Descending; }
        }
        /// <summary>
        /// Gets the default sort proeprty name to use for the listing
        /// </summary>
        protected override string DefaultSortPropertyName
        {
            // Matches the DataPropertyName of the OrderNumber column, so the default sort applies
            // to the order number values.
            get { return "OrderNumber"; }
        }

        /// <summary>
        /// Singular and plural display names the base listing class asks for.
        /// </summary>
        protected override string ListingObjectNameSingular
        {
            get { return "Purchase Order"; }
        }
        protected override string ListingObjectNamePlural
        {
            get { return "Purchase Orders"; }
        }
        /// <summary>
        /// Starts as a default criteria object, so ListingSearchCriteria is not null before the
        /// first search runs.
        /// </summary>
        private PurchaseOrderListingCriteria listingSearchCriteria = new PurchaseOrderListingCriteria();
        /// <summary>
        /// The single object the criteria rows write into through Push and read back from through
        /// Pull. The constructor also makes it the binding source's data source.
        /// </summary>
        private PurchaseOrderListingSearchCriteria searchCriteria = new PurchaseOrderListingSearchCriteria();

        /// <summary>
        /// Returns whichever criteria object the latest search built.
        /// </summary>
        public override PurchaseOrderListingCriteria ListingSearchCriteria
        {
            get { return this.listingSearchCriteria; }
        }

        public override void SynchListingSelectionWithDetails()
        {
            // The id is null when no details form exists or CurrentShowingId is not an int. That
            // null is still passed on to SelectAndScrollToLine.
            this.ctrlListingTable.SelectAndScrollToLine(this.ctrlPurchaseOrder?.CurrentShowingId as int?);
        }

        /// <summary>
        /// Puts dateRange into the Order Date criterion, adding that row if needed, and then
        /// searches. Example: with only the default rows Order #, Status and Vendor, no instance
        /// has "OrderDateRange", so found stays false and a new row is added from
        /// orderDateRangeCriteriaDefinition.
        /// </summary>
        public void UpdateSearchDate(DateRange dateRange)
        {
            bool found = false;
            // Every instance with this property name is updated, not only the first. A value
            // control of any other type is skipped, so that instance keeps its old date range.
            foreach (SearchCriteriaManager.CriteriaInstance inst in this.searchCriteriaManager.CurrentSearchCriteria)
            {
                // The string has to equal the property name given to the Order Date definition in
                // InitSearchCriteriaManager, or no row ever matches and a new one is added on
                // every call.
                if (inst.Definition.PropertyName == "OrderDateRange")
                {
                    found = true;
                    // The type check guards the cast below.
                    if (inst.ValueControl is CtrlDropdownHostDateRange)
                    {
                        ((CtrlDropdownHostDateRange)inst.ValueControl).DateRange = dateRange;
                    }
                }
            }

            if (found == false)
            {
                // Order Date is not among the default criteria, so it is usually added here. A
                // null instance leaves the search without the date, but the filter is still
                // applied.
                SearchCriteriaManager.CriteriaInstance inst = this.searchCriteriaManager.AddCriteriaInstance(this.orderDateRangeCriteriaDefinition);
                // AddCriteriaInstance can return null, and that case is only skipped here.
                if (inst != null)
                {
                    if (inst.ValueControl is CtrlDropdownHostDateRange)
                    {
                        ((CtrlDropdownHostDateRange)inst.ValueControl).DateRange = dateRange;
                    }
                }
            }
            // A date change here always runs the search as user triggered. UpdateSearchStatus
            // instead passes the caller's flag through.
            ApplySimpleSearchFilter(true);
        }

        /// <summary>
        /// Same pattern as UpdateSearchDate for the Status criterion. Status is one of the default
        /// rows, so the loop usually finds it, and the caller decides whether the search counts as
        /// user triggered.
        /// </summary>
        public void UpdateSearchStatus(List<int> status, bool userTriggered)
        {
            bool found = false;
            foreach (SearchCriteriaManager.CriteriaInstance inst in this.searchCriteriaManager.CurrentSearchCriteria)
            {
                // Must equal the property name given to the status definition in
                // InitSearchCriteriaManager.
                if (inst.Definition.PropertyName == "OrderStatusList")
                {
                    found = true;
                    // The type check guards the cast to the multi-select enum dropdown.
                    if (inst.ValueControl is CtrlDropdownEnumDisplay)
                    {
                        ((CtrlDropdownEnumDisplay)inst.ValueControl).SelectedValues = status;
                    }
                }
            }

            if (found == false)
            {
                // Used when the user has removed the Status row or a saved layout lacks it.
                SearchCriteriaManager.CriteriaInstance inst = this.searchCriteriaManager.AddCriteriaInstance(this.statusCriteriaDefinition);
                if (inst != null)
                {
                    if (inst.ValueControl is CtrlDropdownEnumDisplay)
                    {
                        ((CtrlDropdownEnumDisplay)inst.ValueControl).SelectedValues = status;
                    }
                }
            }
            ApplySimpleSearchFilter(userTriggered);
        }

        /// <summary>
        /// Has the object-parameter shape of a WaitCallback, so a boxed flag can be carried in as
        /// state.
        /// </summary>
        private void ApplySimpleSearchFilterCallback(object userTriggered)
        {
            // The state must be a boxed bool, because the unboxing cast throws for any other
            // value, including null.
            ApplySimpleSearchFilter((bool)userTriggered);
        }

        /// <summary>
        /// The one path every search takes, whether from the button, the manager's event,
        /// UpdateSearchDate, UpdateSearchStatus or a background refresh.
        /// </summary>
        private void ApplySimpleSearchFilter(bool userTriggered)
        {
            // The order matters here. Push has to fill searchCriteria from the panel before the
            // listing criteria are built from it, or the query would use the previous values.
            this.searchCriteriaManager.Push(this.searchCriteria);
            // A new criteria object replaces the old one, so a reference taken earlier from
            // ListingSearchCriteria keeps the old filter.
            this.listingSearchCriteria = new PurchaseOrderListingCriteria(this.searchCriteria);
            // The flag is passed on so the reload can tell a user search from a background
            // refresh.
            this.RefreshWholeList(userTriggered);
        }

        /// <summary>
        /// Updates the UI based on the current search
        /// </summary>
        protected override void DoRefreshUIFromSearch()
        {
            // The reverse of Push: it copies the values held in searchCriteria back into the
            // criteria rows on the panel.
            this.searchCriteriaManager.Pull(this.searchCriteria);
        }

        /// <summary>
        /// Runs the search before the usage entry is queued, so the usage record follows the
        /// search.
        /// </summary>
        private void bttnSearch_Click(object sender, System.EventArgs e)
        {
            ApplySimpleSearchFilter(true);
            // Records one Search action for the purchase order entity in the Purchase module.
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Purchase,
                                                         UsageTracker.Entity.Purchase_PO,
                                                         UsageTracker.Action.Search);

        }

        /// <summary>
        /// A right button press still raises Click on release, so whether a right-click also
        /// searches depends on the button's own handling.
        /// </summary>
        private void bttnSearch_MouseDown(object sender, MouseEventArgs e)
        {
            // Right-click clears every criterion but does not run a search. Left-click searches
            // through the Click handler.
            if (e.Button == MouseButtons.Right)
            {
                // Guards against a press that arrives before the manager is built.
                if (this.searchCriteriaManager != null)
                {
                    this.searchCriteriaManager.ResetAllSearchCriteria();
                }
            }
        }
        #endregion

        #region BaseMainDetailPanel Abstract Override Members

        /// <summary>
        /// Creates the details form in code and docks it to fill the right-hand panel.
        /// ParentListing gives the form a reference back to this listing.
        /// </summary>
        private void InitDetailsPanelUI()
        {
            ctrlPurchaseOrder = new CtrlPurchaseOrderForm();
            this.ctrlPurchaseOrder.ParentListing = this;
            this.ctrlPurchaseOrder.Dock = DockStyle.Fill;

            this.ctrlMainSplitPanel.Panel2.Controls.Add(this.ctrlPurchaseOrder);
        }

        /// <summary>
        /// Gives the base class the split container whose Panel1 holds the listing and Panel2 the
        /// details.
        /// </summary>
        protected override SplitContainer CtrlMainSplitPanel
        {
            get { return this.ctrlMainSplitPanel; }
        }
        /// <summary>
        /// Tells the base class this listing always has a details panel.
        /// </summary>
        protected override bool HasDetailPanel
        {
            get { return true; }
        }
        #endregion

        /// <summary>
        /// Exposes the grid to the base class, which works on it through this property.
        /// </summary>
        public override RenrenexDataGridViewWithCachedListing<PurchaseOrderListingObject> CtrlCachedListingTable
        {
            get { return this.ctrlListingTable; }
        }

        #region Click Event Handlers

        /// <summary>
        /// CellMouseClick fires for every mouse button and for header cells too. Each time, it asks
        /// for the details to follow the grid's current selection.
        /// </summary>
        private void ctrlListingTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            ChangedSelectedRecordFromTableSelection();
        }

        /// <summary>
        /// KeyUp fires after the grid has already moved its selection, so the row the key landed on
        /// is what the details follow.
        /// </summary>
        private void ctrlListingTable_KeyUp(object sender, KeyEventArgs e)
        {
            // Only Up and Down update the details from this handler. Other keys that move the
            // selection do not.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                ChangedSelectedRecordFromTableSelection();
            }
        } 
        #endregion

        #region Tab Control Functions

        /// <summary>
        /// Show purchase order id
        /// </summary>
        /// <param name="id">Purchase order Id.</param>
        /// <returns>The navigation result.</returns>
        /// <remarks>If the user is already on this purchase order,
        /// we don't reload him, even if other things are clicked, which
        /// will keep us from loosing unsaved changes.</remarks> 
        public override NavigationResult ShowRecord(int id)
        {
            // Navigation without the back and forward buttons being updated.
            return this.ShowRecord(id, false);
        }

        public override NavigationResult ShowRecord(int id, bool updateUIBackForwardButton)
        {
            // preAuthorizeNavigateAway is passed as false, so the details form decides for itself
            // whether it may leave the current record.
            return ShowRecord(id, false, updateUIBackForwardButton);
        }

        /// <summary>
        /// Each ShowRecord overload ends up here, and the details form's result is returned
        /// unchanged.
        /// </summary>
        public override NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
        {
            // The details form goes first and the listing then follows whatever it ends up
            // showing. If the details refuse to navigate away, the row for the record still shown
            // is reselected rather than the requested one.
            NavigationResult ret = this.ctrlPurchaseOrder.ShowRecord(id, preAuthorizeNavigateAway, updateUIBackForwardButton);
            this.SynchListingSelectionWithDetails();
            // Focus goes back to the grid so the Up and Down keys keep moving through the orders.
            this.ActiveControl = this.ctrlListingTable;

            return ret;
        }


        /// <summary>
        /// Loads an order object directly rather than by id, passing true to the details form, and
        /// returns no navigation result.
        /// </summary>
        public void ShowRecord(PurchaseOrder po)
        {
            this.ctrlPurchaseOrder.ShowRecord(po, true);
            this.SynchListingSelectionWithDetails();
            this.ActiveControl = this.ctrlListingTable;
        }

        /// <summary>
        /// Unlike NewRecord, this calls the details form's parameterless NewRecord, does not switch
        /// to the Order tab, and leaves focus where it was.
        /// </summary>
        public NavigationResult ShowEmptyRecord()
        {
            NavigationResult ret = this.ctrlPurchaseOrder.NewRecord();
            this.SynchListingSelectionWithDetails();
            return ret;
        }

        /// <summary>
        /// Create a New Purchase Order
        /// </summary>
        /// <returns>The navigation result.</returns>
        /// <remarks>If the user is creating a new purchase order,
        /// we don't reload him, even if other things are clicked, which
        /// will keep us from loosing unsaved changes.</remarks> 
        public override NavigationResult NewRecord()
        {
            // NewRecord without updating the back and forward buttons.
            return this.NewRecord(false);
        }

        public override NavigationResult NewRecord(bool updateUIBackForwardButton)
        {
            // preAuthorizeNavigateAway defaults to false, so unsaved changes can still block the
            // new record.
            return this.NewRecord(false, updateUIBackForwardButton);
        }

        /// <summary>
        /// Every NewRecord overload ends up here.
        /// </summary>
        public override NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
        {
            NavigationResult ret = ctrlPurchaseOrder.NewRecord(preAuthorizeNavigateAway, updateUIBackForwardButton);
            // The Order tab is shown only when the new record actually opened. The selection is
            // synced in every case so it matches the record still displayed.
            if (ret == NavigationResult.OK)
            {
                // Only an OK result switches the details form to its Order tab.
                this.ShowTab(Tabs.Order);
            }
            this.SynchListingSelectionWithDetails();
            return ret;
        }
        /// <summary>
        /// Exposes the details form to other code.
        /// </summary>
        public CtrlPurchaseOrderForm Form
        {
            get { return this.ctrlPurchaseOrder; }
        }

        #endregion Tab Control Functions

        #region Public RefreshCacheAndListingAsync
        /// <summary>
        /// Returns right away. The search runs later on the UI thread, with userTriggered false.
        /// </summary>
        public override void RefreshCacheAndListingAsync()
        {
            // The work is queued to the thread pool, and RefreshCacheAndListing then moves itself
            // back to the UI thread. The caller never waits for the listing to refresh.
            ThreadPool.QueueUserWorkItem(new WaitCallback(RefreshCacheAndListing));
        }

        /// <summary>
        /// WaitCallback adapter: the state argument is ignored, and the parameterless overload does
        /// the work.
        /// </summary>
        private void RefreshCacheAndListing(object state)
        {
            RefreshCacheAndListing();
        }
        #endregion

        #region Private RefreshCacheAndListing

        /// <summary>
        /// A parameterless delegate so BeginInvoke can call back into RefreshCacheAndListing with
        /// an empty argument array.
        /// </summary>
        private delegate void RefreshCacheAndListing_Callback();

        /// <summary>
        /// The disposed and handle checks run before InvokeRequired, because marshalling to the UI
        /// thread needs a live window handle. From the thread pool, the first call posts itself
        /// with BeginInvoke, and the re-entered call on the UI thread takes the else branch.
        /// </summary>
        private void RefreshCacheAndListing()
        {
            //Check for special cases
            if (this.IsDisposed || !this.IsHandleCreated)
            {
                //Form has not been loaded, or it has been disposed, just return
                return;
            }
            //Check if we are on a different thread
            if (this.InvokeRequired)
            {
                RefreshCacheAndListing_Callback func = new RefreshCacheAndListing_Callback(this.RefreshCacheAndListing);
                // BeginInvoke queues the call and does not wait, so the pool thread finishes at
                // once.
                this.BeginInvoke(func, new object[] { });
            }
            else
            {
                // Locking on this instance keeps the refresh from running at the same time as
                // other code that locks the same control. False marks the refresh as not user
                // triggered.
                using (TimedLock.Lock(this))
                {
                    // False tells the reload that a background refresh triggered it, not the user.
                    this.ApplySimpleSearchFilter(false);
                }
            }
        }
        #endregion
        #region ShowTab/ enum Tabs
        /// <summary>
        /// Tab choices forwarded unchanged to the details form's ShowTab. NewRecord uses Order
        /// after a new record opens.
        /// </summary>
        public enum Tabs
        {
            Order,
            Receive,
            Payment,
            Return,
            Unstock,
            SWOrder
        }
        /// <summary>
        /// Passes the tab straight to the details form.
        /// </summary>
        public void ShowTab(Tabs t)
        {
            this.ctrlPurchaseOrder.ShowTab(t);
        }
        #endregion

        #region Exceptions- Data Grid View
        /// <summary>
        /// Because this handler exists, the grid shows no error dialog, and bad cell values are
        /// only logged.
        /// </summary>
        private void ctrlListingTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Header and trailer lines bracket each error entry in the log.
            log.Warn("DataGridView DataError Start -------------");
            // Column and row indexes of the failing cell are logged at warning level.
            log.Warn(" Col : " + e.ColumnIndex.ToString() + "  , Row : " + e.RowIndex.ToString());
            // Message and stack trace go to the debug level only.
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("DataGridView DataError End   -------------");
        }
        #endregion

        #region IsAllSaved
        /// <summary>
        /// Called when the Current tab changes.  Called by the main window
        /// when we leave the tab, so we should do things like save changes
        /// automatically.
        /// </summary>
        /// <returns>True if we can switch Tabs, false if we need the
        /// window displayed for something, like to confirm the save.</returns>
        public override bool AllowNavigateAway()
        {
            // The listing holds no unsaved state of its own, so the answer comes wholly from the
            // details form.
            return this.ctrlPurchaseOrder.AllowNavigateAway();
        }
        #endregion

        #region SearchCriteriaManager Functions
        /// <summary>
        /// Initially setes up the searchCriteriaManager.  Sets what criteria we can use and the default criteria
        /// or the user defined ones that will show up when the screen first loads.
        /// </summary>
        public void InitSearchCriteriaManager()
        {
            //Initalize the manager
            this.searchCriteriaManager = new SearchCriteriaManager(this.splitContainer4.Panel1, this.dlgSearchPurchaseOrderSearchCriteriaBindingSource, "PO_PurchaseOrder");
            // Adding the manager to components means Dispose releases it together with this
            // control.
            this.components.Add(this.searchCriteriaManager);
            // Any search the manager raises, such as from inside a criteria row, goes through
            // ApplySimpleSearchFilter like the button does.
            this.searchCriteriaManager.SearchTriggered += new SearchCriteriaManager.SearchTriggeredEventHandler(this.searchCriteriaManager_SearchTriggered);
            // The splitter distance is captured before any criteria rows are added. With the
            // designer value of 49 and rows that total 75 pixels high, the splitter later moves to
            // 124.
            this.initialSplitterDistance = ctrlFilterListingSplitPanel.SplitterDistance;


            //Set up the criteria
            List<CriteriaDefinition> defaultCriteria = new List<CriteriaDefinition>();

            //Changes to search space
            this.searchCriteriaManager.UpdateSearchCriteriaSpace.AddHandler(new EventHandler<Renrenex.Rapid.Base.SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs>(searchCriteriaManager_UpdateSearchCriteriaSpace));

            // Reused for each definition below. Every definition is added to AllSearchCriteria,
            // and the defaults are collected in defaultCriteria as well.
            CriteriaDefinition criteria;

            criteria = new CriteriaDefinition(1, "Order #");
            // The text criterion writes into the OrderNumber property of the search criteria
            // object.
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("OrderNumber"));
            // Order # is added first, and lnkAddSearchCriteria_LinkClicked always adds
            // AllSearchCriteria[0], so changing the order changes what that link adds.
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);
            // First of the three default rows, together with Status and Vendor.
            defaultCriteria.Add(criteria);

            // Order Date is offered but not in the defaults, so UpdateSearchDate usually has to
            // add it.
            criteria = new CriteriaDefinition(2, "Order Date");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("OrderDateRange"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);
            // This definition and the status one are kept so UpdateSearchDate and
            // UpdateSearchStatus can add an instance when none is on the panel.
            this.orderDateRangeCriteriaDefinition = criteria;

            // A multi-select over EnumPurchaseOrderStatus.List that writes the chosen values into
            // OrderStatusList.
            CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti statusEnumMult = new CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti(EnumPurchaseOrderStatus.List, "OrderStatusList");
            criteria = new CriteriaDefinition(4, "Status");
            criteria.SetSearchCriteria(statusEnumMult);
            this.statusCriteriaDefinition = criteria;
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);
            defaultCriteria.Add(criteria);

            // The vendor criterion writes a VendorId, and its picker is restricted by the filter
            // below.
            CriteriaDefinition.CreateSearchCriteriaStandardVendor vendorStandardTxt = new CriteriaDefinition.CreateSearchCriteriaStandardVendor("VendorId");
            DlgSearchVendor_SearchCriteria vendorSearchCriteria = new DlgSearchVendor_SearchCriteria();
            // The vendor picker's filter is fixed at Show = 1, and the user cannot change it.
            vendorSearchCriteria.Show = (int)EnumActive.Enums.Active;
            // Stops the user from changing the Show filter in the vendor picker.
            vendorSearchCriteria.EnableShow = false;
            vendorStandardTxt.SetFilter(vendorSearchCriteria);
            criteria = new CriteriaDefinition(5, "Vendor");
            criteria.SetSearchCriteria(vendorStandardTxt);
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);
            defaultCriteria.Add(criteria);

            // Text criterion on the vendor's own order number.
            criteria = new CriteriaDefinition(6, "Vendor Order #");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("VendorOrderNumber"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinition(30, "Location");
            // Location criterion on LocationId, with its remaining arguments given as null and
            // false.
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardLocation("LocationId", null, false));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinition(7, "Req. Ship Date");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("RequestShipDateRange"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinition(9, "Due Date");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("DueDateRange"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            // Totals, payments and balances each use two currency criteria, one for the lower
            // bound and one for the upper, so a range takes two separate rows.
            criteria = new CriteriaDefinition(11, "Total From");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalTotalFrom"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinition(12, "Total To");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalTotalTo"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinition(13, "Paid From");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalPaidFrom"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinition(14, "Paid To");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalPaidTo"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinition(15, "Balance From");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalBalanceFrom"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinition(16, "Balance To");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCurrency("TotalBalanceTo"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinition(17, "Contact Name");
            // Text criterion on the order's contact name.
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("ContactName"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            // Custom-field criteria take their names and availability from the named options, so
            // they depend on the refresh below.
            criteria = new CriteriaDefinitionCustomField(18, "Custom1", "PurchaseOrderCustomName1", "PurchaseOrderCustom1");
            // Each custom criterion searches the matching CustomN text property, the same property
            // its grid column displays.
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom1"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinitionCustomField(19, "Custom2", "PurchaseOrderCustomName2", "PurchaseOrderCustom2");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom2"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);

            criteria = new CriteriaDefinitionCustomField(20, "Custom3", "PurchaseOrderCustomName3", "PurchaseOrderCustom3");
            criteria.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom3"));
            this.searchCriteriaManager.AllSearchCriteria.Add(criteria);


            // This runs after every definition is added so the custom-field criteria are filtered
            // by the current options.
            this.searchCriteriaManager.RefreshAvailableSearchCriteria();


            //Add default criteria
            if (!this.searchCriteriaManager.LoadSearchCriteria())
            {
                // The defaults are Order #, Status and Vendor. They are used only when no saved
                // criteria load.
                foreach (Renrenex.Rapid.Base.CriteriaDefinition def in defaultCriteria)
                {
                    // Adds the default rows in list order: Order #, Status, then Vendor.
                    this.searchCriteriaManager.AddCriteriaInstance(def);
                }
            }
        }
        
        /// <summary>
        /// Signature matches SearchCriteriaManager.SearchTriggeredEventHandler, which passes the
        /// manager itself.
        /// </summary>
        private void searchCriteriaManager_SearchTriggered(Renrenex.Rapid.Base.SearchCriteriaManager sender)
        {
            // The search runs inside the SearchTriggered call on the UI thread, and the search
            // counts as user triggered.
            ApplySimpleSearchFilter(true);
        }

        /// <summary>
        /// ctrlFilterListingSplitPanel has a fixed Panel1, so changing its splitter distance
        /// resizes the criteria area and the grid takes whatever height is left.
        /// </summary>
        private void searchCriteriaManager_UpdateSearchCriteriaSpace(object sender, Renrenex.Rapid.Base.SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs args)
        {
            // The listing grows or shrinks with the criteria rows, measured from the distance
            // captured at startup.
            this.ctrlFilterListingSplitPanel.SplitterDistance = initialSplitterDistance + args.TotalHeight;
        }
        private void lnkAddSearchCriteria_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Index zero assumes AllSearchCriteria is not empty, which holds once
            // InitSearchCriteriaManager has run.
            this.searchCriteriaManager.AddCriteriaInstance(this.searchCriteriaManager.AllSearchCriteria[0]);
        }
        #endregion

        #region IDisposable Pattern
        /// <summary>
        /// Dispose
        /// </summary> 
        protected override void Dispose(bool disposing)
        {
            // The components container holds the search criteria manager, so disposing it here
            // also disposes the manager.
            this.DisposeCleanup();
            // Release unmanaged resources. If disposing is false, 
            // only the following code is executed.
            if (disposing)
            {
                // Release disposable objects used by this instance here.
                if (components != null)
                    components.Dispose();
            }

            // Call Dispose on your base class.
            base.Dispose(disposing);
        }
        #endregion IDisposble Pattern

        #region Component Designer generated code

        #region InitializeComponent - Required method for Designer support - do not modify the contents of this method with the code editor

        /// <summary>
        /// Builds the nested layout. The main split holds the listing side in Panel1, made of the
        /// title bar, the search panel and the grid, and the details area in Panel2. Of the 14
        /// bound columns, only Order # starts visible. The grid is read-only, selects full rows and
        /// allows a single selection.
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
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip21 = new Skybound.VisualTips.VisualTip();
            this.ctrlMainSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlFilterListingSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.searchSplitContainer = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.bttnLeftRight = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlSearchPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.bttnSearch = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlListingTable = new Renrenex.Rapid.Base.RenrenexDataGridViewWithCachedListing<PurchaseOrderListingObject>();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.dlgSearchPurchaseOrderSearchCriteriaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.OrderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorOrderNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.LocationColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.requestShipDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dueDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderTotalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountPaidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.paymentBalanceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.dlgSearchPurchaseOrderSearchCriteriaBindingSource)).BeginInit();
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
            this.ctrlMainSplitPanel.Panel1.BackColor = System.Drawing.Color.FromArgb(255, 238, 136);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlFilterListingSplitPanel);
            this.ctrlMainSplitPanel.Panel1.Padding = new System.Windows.Forms.Padding(7, 2, 5, 7);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel1, visualTip4);
            this.ctrlMainSplitPanel.Panel1MinSize = 250;
            // 
            // ctrlMainSplitPanel.Panel2
            // 
            this.ctrlMainSplitPanel.Panel2.AutoScroll = true;
            this.ctrlMainSplitPanel.Panel2.AutoScrollMinSize = new System.Drawing.Size(649, 563);
            this.ctrlMainSplitPanel.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlMainSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(5, 2, 6, 5);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel2, visualTip5);
            this.ctrlMainSplitPanel.Size = new System.Drawing.Size(1014, 632);
            this.ctrlMainSplitPanel.SplitterDistance = 250;
            this.ctrlMainSplitPanel.SplitterWidth = 2;
            this.ctrlMainSplitPanel.TabIndex = 1;
            this.ctrlMainSplitPanel.TabStop = true;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel, visualTip6);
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
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel1, visualTip7);
            // 
            // ctrlFilterListingSplitPanel.Panel2
            // 
            this.ctrlFilterListingSplitPanel.Panel2.Controls.Add(this.ctrlListingTable);
            this.ctrlFilterListingSplitPanel.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel2, visualTip8);
            this.ctrlFilterListingSplitPanel.Size = new System.Drawing.Size(238, 623);
            this.ctrlFilterListingSplitPanel.SplitterDistance = 49;
            this.ctrlFilterListingSplitPanel.SplitterWidth = 3;
            this.ctrlFilterListingSplitPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel, visualTip9);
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
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel1, visualTip10);
            this.searchSplitContainer.Panel1MinSize = 23;
            // 
            // searchSplitContainer.Panel2
            // 
            this.searchSplitContainer.Panel2.Controls.Add(this.ctrlSearchPanel);
            this.searchSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel2, visualTip11);
            this.searchSplitContainer.Size = new System.Drawing.Size(238, 49);
            this.searchSplitContainer.SplitterDistance = 23;
            this.searchSplitContainer.SplitterWidth = 1;
            this.searchSplitContainer.TabIndex = 3;
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer, visualTip12);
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
            this.visualTipProvider1.SetVisualTip(this.bttnLeftRight, visualTip13);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold);
            this.label5.ForeColor = System.Drawing.Color.FromArgb(255, 192, 0);
            this.label5.Location = new System.Drawing.Point(3, 5);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 18);
            this.label5.TabIndex = 26;
            this.label5.Text = "Search";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip14);
            // 
            // ctrlSearchPanel
            // 
            this.ctrlSearchPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSearchPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(254, 156, 55);
            this.ctrlSearchPanel.Controls.Add(this.splitContainer4);
            this.ctrlSearchPanel.Curvature = 3;
            this.ctrlSearchPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlSearchPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlSearchPanel.Name = "ctrlSearchPanel";
            this.ctrlSearchPanel.Size = new System.Drawing.Size(236, 25);
            this.ctrlSearchPanel.StickyParent = null;
            this.ctrlSearchPanel.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlSearchPanel, visualTip15);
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
            this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel1, visualTip16);
            this.splitContainer4.Panel1MinSize = 0;
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.bttnSearch);
            this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel2, visualTip17);
            this.splitContainer4.Size = new System.Drawing.Size(236, 25);
            this.splitContainer4.SplitterDistance = 2;
            this.splitContainer4.SplitterWidth = 1;
            this.splitContainer4.TabIndex = 293;
            this.visualTipProvider1.SetVisualTip(this.splitContainer4, visualTip18);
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
            this.bttnSearch.OverriddenSize = new System.Drawing.Size?(new System.Drawing.Size(60, 21));
            this.bttnSearch.Size = new System.Drawing.Size(60, 21);
            this.bttnSearch.TabIndex = 38;
            this.bttnSearch.Text = "&Refresh";
            this.bttnSearch.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.bttnSearch, visualTip19);
            this.bttnSearch.Click += new System.EventHandler(this.bttnSearch_Click);
            this.bttnSearch.MouseDown += new System.Windows.Forms.MouseEventHandler(this.bttnSearch_MouseDown);
            // 
            // ctrlListingTable
            // 
            this.ctrlListingTable.AllowUserToAddRows = false;
            this.ctrlListingTable.AllowUserToDeleteRows = false;
            this.ctrlListingTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(255, 244, 141);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlListingTable.AutoGenerateColumns = false;
            this.ctrlListingTable.BackgroundColor = System.Drawing.Color.FromArgb(255, 244, 222);
            this.ctrlListingTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(255, 228, 113);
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
            this.VendorName,
            this.VendorOrderNumber,
            this.LocationColumn,
            this.requestShipDateDataGridViewTextBoxColumn,
            this.dueDateDataGridViewTextBoxColumn,
            this.orderTotalDataGridViewTextBoxColumn,
            this.amountPaidDataGridViewTextBoxColumn,
            this.paymentBalanceDataGridViewTextBoxColumn,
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
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(255, 245, 176);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(255, 192, 0);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlListingTable.ColumnSettingsTableName = "PO_Listing";
            this.ctrlListingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlListingTable.ShowGridBorder = false;
            this.ctrlListingTable.Size = new System.Drawing.Size(236, 571);
            this.ctrlListingTable.StandardTab = true;
            this.ctrlListingTable.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip20);
            this.ctrlListingTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctrlListingTable_CellMouseClick);
            this.ctrlListingTable.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.base_ctrlListingTable_CellMouseDoubleClick);
            this.ctrlListingTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlListingTable_DataError);
            this.ctrlListingTable.KeyUp += new System.Windows.Forms.KeyEventHandler(this.ctrlListingTable_KeyUp);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(255, 245, 176);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(255, 238, 136);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(255, 200, 0);
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.DropShadow;
            // 
            // dlgSearchPurchaseOrderSearchCriteriaBindingSource
            // 
            this.dlgSearchPurchaseOrderSearchCriteriaBindingSource.DataSource = typeof(PurchaseOrderListingSearchCriteria);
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
            // VendorName
            // 
            this.VendorName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.VendorName.DataPropertyName = "VendorName";
            this.VendorName.FillWeight = 150F;
            this.VendorName.HeaderText = "Vendor";
            this.VendorName.Name = "VendorName";
            this.VendorName.ReadOnly = true;
            this.VendorName.Visible = false;
            // 
            // VendorOrderNumber
            // 
            this.VendorOrderNumber.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.VendorOrderNumber.DataPropertyName = "VendorOrderNumber";
            this.VendorOrderNumber.FillWeight = 60F;
            this.VendorOrderNumber.HeaderText = "Vendor Order #";
            this.VendorOrderNumber.Name = "VendorOrderNumber";
            this.VendorOrderNumber.ReadOnly = true;
            this.VendorOrderNumber.Visible = false;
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
            // paymentBalanceDataGridViewTextBoxColumn
            // 
            this.paymentBalanceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.paymentBalanceDataGridViewTextBoxColumn.DataPropertyName = "CurrencyTotalBalance";
            this.paymentBalanceDataGridViewTextBoxColumn.FillWeight = 60F;
            this.paymentBalanceDataGridViewTextBoxColumn.HeaderText = "Balance";
            this.paymentBalanceDataGridViewTextBoxColumn.Name = "paymentBalanceDataGridViewTextBoxColumn";
            this.paymentBalanceDataGridViewTextBoxColumn.ReadOnly = true;
            this.paymentBalanceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.paymentBalanceDataGridViewTextBoxColumn.Visible = false;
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
            // CtrlPurchaseOrder
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlMainSplitPanel);
            this.Name = "CtrlPurchaseOrder";
            this.Size = new System.Drawing.Size(1014, 632);
            this.visualTipProvider1.SetVisualTip(this, visualTip21);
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
            ((System.ComponentModel.ISupportInitialize)(this.dlgSearchPurchaseOrderSearchCriteriaBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion InitializeComponent
        #region IControlByOptions Implementation

        /// <summary>
        /// Explicit implementation, reachable only through an IControlByOptions reference. It
        /// forwards to the control's own IsDisposed.
        /// </summary>
        bool IControlByOptions.IsDisposed
        {
            get { return this.IsDisposed; }
        }
        #endregion
    }
}
