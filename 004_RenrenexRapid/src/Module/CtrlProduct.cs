/*
 * Hosts the product listing screen: a search panel of criteria, a filtered and sorted grid of
 * cached product rows, and a product details form in the right split pane. Search input flows into
 * searchCriteria, RefreshWholeList turns it into filters over the item cache and swaps the grid's
 * list, and grid clicks, arrow keys or navigation calls load the chosen product into the details
 * form. After each change the grid selection is kept on whichever product the details form shows.
 * Cache-update events and thread-pool searches are marshalled back to the UI thread before the
 * grid is touched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using log4net;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.IO;

namespace Renrenex.Rapid.Module {
    /// <summary>
    /// Listing control for products; it takes part in security and option refreshes through the
    /// interfaces it implements, and both refresh the grid's column settings.
    /// </summary>
    public class CtrlProduct : Renrenex.Rapid.Base.BaseListingControl, ISecuredControl, IControlByOptions {
        /// <summary>
        /// One logger for the class, used by the export handler and the grid's data-error handler.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Details form shown in the second pane of ctrlMainSplitPanel; it is created in the
        /// constructor, and the navigation, selection-sync and visibility code all pass through it.
        /// </summary>
        private CtrlProductForm ctrlStockedProduct;
        /// <summary>
        /// Builds and lays out the search criteria inside splitContainer4.Panel1 and writes the
        /// user's choices into searchCriteria.
        /// </summary>
        private Renrenex.Rapid.Base.SearchCriteriaManager searchCriteriaManager;
        /// <summary>
        /// Criteria object shared by the binding source, the filter builder in RefreshWholeList and
        /// PinnedColumnVisibility, which reads its Show value.
        /// </summary>
        private DlgSearchProduct_SearchCriteria searchCriteria = new DlgSearchProduct_SearchCriteria();

        /// <summary>
        /// Height of the search area before any criteria rows are added;
        /// searchCriteriaManager_UpdateSearchCriteriaSpace adds the rows' total height to it.
        /// </summary>
        private int initialSplitterDistance;


        /// <summary>
        /// The order matters: InitializeComponent must create the split containers and binding
        /// source before InitSearchCriteriaManager uses them, and the details panel must exist
        /// before any selection sync runs.
        /// </summary>
        public CtrlProduct() {
            SuspendLayout();
            InitializeComponent();
            UILanguage.RegisterAndUpdateAll(this);
            RegisterLeftRightBttn(bttnLeftRight);

            InitSearchCriteriaManager();
            InitDetailsPanelUI();
            // Points the binding source at the live criteria instance, in place of the type the
            // designer bound, so bound editors read and write the same object that filtering uses.
            productListingSearchCriteriaBindingSource.DataSource = searchCriteria;
            productListingSearchCriteriaBindingSource.ResetBindings(false);

            // After the user sorts the grid, the selection is moved back to the product shown in
            // the details form.
            this.ctrlListingTable.Sorted += new EventHandler(ctrlListingTable_Sorted);

            // Records the search panel's starting width in a base-class field.
            oldSearchPanelWidth = ctrlSearchPanel.Width;

            // Registering here lets later changes to security rights reach
            // RefreshUIFromSecurityRights.
            SecurityManager.Instance.RegisterSecuredControls(this as ISecuredControl);

            // Adds an "Export these products" entry to the column-header context menu, handled by
            // ExportThese.
            ToolStripMenuItem exportThese = new ToolStripMenuItem { Text = "Export these products" };
            exportThese.Click += ExportThese;
            ctrlListingTable.AddColumnHeaderContextMenuStripItem(exportThese);

            // Sets up column settings under the two table names, using PinnedColumnVisibility to
            // decide which columns are forced hidden or shown.
            ColumnSettingsManager.InitAdvancedColumnSettingsManager(
                    CtrlListingTable, "INV_ProductListing_Partial", "INV_ProductListing_Full",
                    PinnedColumnVisibility, ColorScheme.InventoryBackground);

            ResumeLayout(false);
        }

        /// <summary>
        /// Exports the products currently listed, in the grid's filtered order, to the file named
        /// by the grid. An IOException gets a popup about locked files or unwritable folders; any
        /// other exception goes to the standard handler. Both are logged, and the status bar then
        /// reports success or failure.
        /// </summary>
        void ExportThese(object sender, EventArgs e) {
            bool success = false;
            try {
                (ParentForm as IFormWithStatusBar).EndProgressBar(EnumStatusBarStatusType.StatusType.Success, "Exporting selected products...");
                // Takes the ids from FilteredSortList, so rows removed by the current search are
                // not exported.
                IEnumerable<int> ids = ctrlListingTable.FilteredSortList.Select(x => x.ProdId);
                ImpExpManager.Instance.TryExportData(ImpExpEnumEntitiesType.Enums.Items, new FileInfo(ctrlListingTable.GetFileName()), ids);
                // Set only after TryExportData returns without throwing, which picks the final
                // status message.
                success = true;
            } catch (IOException ex) {
                DlgPopupDialog.ShowDialog(FindForm(), PopupDialogType.Error, "There was an error saving this file.  Check that you don't have this file open in another program (e.g. Excel) and that the directory is writable.");
                log.Error(ex);
            } catch (Exception ex) {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                log.Error(ex);
            }

            if (success) {
                (ParentForm as IFormWithStatusBar).EndProgressBar(EnumStatusBarStatusType.StatusType.Success, "Successfully exported selected products");
            } else {
                (ParentForm as IFormWithStatusBar).EndProgressBar(EnumStatusBarStatusType.StatusType.Failure, "Error exporting products");
            }
        }

        /// <summary>
        /// Column callback for the column settings manager: false forces a column hidden, true
        /// forces it shown, and null leaves it without a value from this method. Columns not named
        /// here always get null.
        /// </summary>
        public bool? PinnedColumnVisibility(DataGridViewColumn col) {
            // The Active column is forced visible whenever the Show criterion is anything other
            // than Active; for example, when inactive products can be listed, the user needs the
            // column to tell them apart.
            if (col == IsActive) {
                return searchCriteria.Show != (int)EnumActive.Enums.Active;
            } else if (col == descriptionDataGridViewColumn) {
                // The description column is forced hidden while the company preference turns
                // descriptions off.
                if (CompanyPreferences.Instance.ShowDescription) {
                    return null;
                } else {
                    return false;
                }
            } else if (col == Custom1) {
                // Each of the ten custom columns follows the same rule: forced hidden when its
                // custom field is switched off, no value when it is on.
                if (CustomFields.Instance.ProductCustom1) {
                    return null;
                } else {
                    return false;
                }
            } else if (col == Custom2) {
                if (CustomFields.Instance.ProductCustom2) {
                    return null;
                } else {
                    return false;
                }
            } else if (col == Custom3) {
                if (CustomFields.Instance.ProductCustom3) {
                    return null;
                } else {
                    return false;
                }
            } else if (col == Custom4) {
                if (CustomFields.Instance.ProductCustom4) {
                    return null;
                } else {
                    return false;
                }
            } else if (col == Custom5) {
                if (CustomFields.Instance.ProductCustom5) {
                    return null;
                } else {
                    return false;
                }
            } else if (col == Custom6) {
                if (CustomFields.Instance.ProductCustom6) {
                    return null;
                } else {
                    return false;
                }
            } else if (col == Custom7) {
                if (CustomFields.Instance.ProductCustom7) {
                    return null;
                } else {
                    return false;
                }
            } else if (col == Custom8) {
                if (CustomFields.Instance.ProductCustom8) {
                    return null;
                } else {
                    return false;
                }
            } else if (col == Custom9) {
                if (CustomFields.Instance.ProductCustom9) {
                    return null;
                } else {
                    return false;
                }
            } else if (col == Custom10) {
                if (CustomFields.Instance.ProductCustom10) {
                    return null;
                } else {
                    return false;
                }
            } else {
                return null;
            }
        }

        /// <summary>
        /// Deferred to load, not done in the constructor: these steps subscribe to shared managers,
        /// apply option-dependent UI, and work out layout from the search panel's real size.
        /// </summary>
        protected override void OnLoad(EventArgs e) {
            this.SuspendLayout();

            base.OnLoad(e);

            // After this subscription, every cache update re-runs RefreshWholeList through
            // ItemCacheListManagerInstance_CacheUpdatedEvent.
            ItemCacheListManager.Instance.WeakSubscribe(ItemCacheListManagerInstance_CacheUpdatedEvent);

            ctrlSearchPanel.SizeChanged += new EventHandler(ctrlSearchPanel_SizeChanged);
            // Lays out the criteria once now, because SizeChanged fires only on later resizes.
            searchCriteriaManager.UpdateLayoutWidth();

            // Registers with the option controls manager, which then calls
            // RefreshUIFromCompanyOrPersonalOptions when options change; the direct call below
            // applies the current options on first load.
            OptionControlsManager.Instance.RegisterOptionControls(this);
            RefreshUIFromCompanyOrPersonalOptions();

            this.ResumeLayout(false);
        }

        /// <summary>
        /// Names the default-price column after the default pricing scheme, falling back to the
        /// localized "Default Price" text when the scheme name comes back null or empty. Each
        /// custom column takes its configured custom-field name as its header.
        /// </summary>
        private void InitListingColumns() {
            defaultPriceDataGridViewTextBoxColumn.HeaderText = PricingSchemeCacheListManager.Instance.GetPricingSchemeName(GlobalDefaults.Instance.DefaultPricingSchemeId);
            if (string.IsNullOrEmpty(defaultPriceDataGridViewTextBoxColumn.HeaderText)) {
                defaultPriceDataGridViewTextBoxColumn.HeaderText = LanguageHelper.GetResource("Default Price");
            }
            Custom1.HeaderText = CustomFields.Instance.ProductCustomName1;
            Custom2.HeaderText = CustomFields.Instance.ProductCustomName2;
            Custom3.HeaderText = CustomFields.Instance.ProductCustomName3;
            Custom4.HeaderText = CustomFields.Instance.ProductCustomName4;
            Custom5.HeaderText = CustomFields.Instance.ProductCustomName5;
            Custom6.HeaderText = CustomFields.Instance.ProductCustomName6;
            Custom7.HeaderText = CustomFields.Instance.ProductCustomName7;
            Custom8.HeaderText = CustomFields.Instance.ProductCustomName8;
            Custom9.HeaderText = CustomFields.Instance.ProductCustomName9;
            Custom10.HeaderText = CustomFields.Instance.ProductCustomName10;
        }

        /// <summary>
        /// Headers are set first, then column settings are refreshed, which calls
        /// PinnedColumnVisibility and so picks up custom fields that were switched on or off;
        /// finally the offered search criteria are refreshed.
        /// </summary>
        public void RefreshUIFromCompanyOrPersonalOptions() {
            InitListingColumns();
            ColumnSettingsManager.RefreshColumnSettings();
            searchCriteriaManager.RefreshAvailableSearchCriteria();
        }

        /// <summary>
        /// Keeps the criteria layout matched to the panel's width after every resize.
        /// </summary>
        private void ctrlSearchPanel_SizeChanged(object sender, EventArgs e) {
            searchCriteriaManager.UpdateLayoutWidth();
        }

        /// <summary>
        /// Column settings are the only part that is re-applied when security rights change.
        /// </summary>
        public void RefreshUIFromSecurityRights() {
            ColumnSettingsManager.RefreshColumnSettings();
        }

        private void ctrlListingTable_Sorted(object sender, EventArgs e) {
            SynchListingSelectionWithDetails();
        }

        /// <summary>
        /// Handles cache-update events, which may arrive on a worker thread.
        /// </summary>
        void ItemCacheListManagerInstance_CacheUpdatedEvent(object sender, EventArgs e) {
            // If _ctrlListingTable has not been disposed then _ctrlListingTable.IsDisposed will be 'false' and _ctrlListingTable.IsHandleCreated may be either true or false 
            if (this.IsDisposed || !this.IsHandleCreated) { return; } // When window is run not shown. Important.

            // InvokeRequired required compares the thread ID of the calling thread to the thread ID of the creating thread.
            if (this.InvokeRequired || ctrlListingTable.InvokeRequired) {
                // Posts the same handler with the same arguments to the UI thread; on that second
                // call InvokeRequired is false, so it goes on to the refresh.
                this.BeginInvoke(new EventHandler(ItemCacheListManagerInstance_CacheUpdatedEvent), new object[] { sender, e });
                return;
            }

            // Holds a lock on the control during the refresh, with userTriggered false so no
            // row-count message is shown and no single row is opened.
            using (TimedLock.Lock(this)) {
                this.RefreshWholeList(false);
            }
        }

        /// <summary>
        /// Shows or hides the details form together with this control.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e) {
            base.OnVisibleChanged(e);
            if (this.ctrlStockedProduct != null) {
                this.ctrlStockedProduct.SetFormVisible(this.Visible);
            }
        }


        /// <summary>
        /// Get the DataGridView used for the listing table.
        /// </summary>
        public override Renrenex.Rapid.Base.RenrenexDataGridView CtrlListingTable { get { return this.ctrlListingTable; } }

        /// <summary>
        /// Tells the base listing class that this screen has a details pane.
        /// </summary>
        protected override bool HasDetailPanel { get { return true; } }
        /// <summary>
        /// Gives the base class the splitter that separates the listing from the details pane.
        /// </summary>
        protected override SplitContainer CtrlMainSplitPanel { get { return this.ctrlMainSplitPanel; } }


        /// <summary>
        /// Thread-pool entry point; the state object is always the boxed bool queued by
        /// searchCriteriaManager_SearchTriggered.
        /// </summary>
        private void RefreshWholeListCallback(object userTriggered) {
            this.RefreshWholeList((bool)userTriggered);
        }
        /// <summary>
        /// Rebuilds the grid's list from the item cache using the current criteria. When called off
        /// the UI thread, it re-posts itself with BeginInvoke and returns right away, so a
        /// thread-pool caller goes on at once and the work runs later on the UI thread.
        /// </summary>
        public override void RefreshWholeList(bool userTriggered) {
            if (this.InvokeRequired) {
                this.BeginInvoke(new BaseUserControl.BoolDelegate(RefreshWholeList), userTriggered);
                return;
            }

            /* Re-update the caches. */
            ItemCacheListManager.Instance.TryUpdateCache();

            /* Reload configuration. */
            searchCriteriaManager.Push(searchCriteria);

            /* Push the filter and order onto the cache or list. */
            FilterSortBindingList<ItemCacheObject> newObjectList = FilterSortBindingList<ItemCacheObject>.New(ItemCacheListManager.Instance.Cache);

            // Builds filters from searchCriteria, so the Push above has to happen first or the
            // filters would use the old criteria.
            List<SimpleFilter> filters = searchCriteria.AddStandardSimpleFilters();
            // Refreshed after the Push because PinnedColumnVisibility reads searchCriteria.Show;
            // for example, switching Show away from Active makes the Active column appear on this
            // refresh.
            ColumnSettingsManager.RefreshColumnSettings();
            // Keeps the sort of the list being replaced when there is one; otherwise it falls back
            // on the table's default sort, given Name and ascending as defaults.
            newObjectList.ApplyFilterSortWithOldSortOrDefault(filters, this.ctrlListingTable.FilteredSortList, this.ctrlListingTable.GetDefaultSortProperty("Name"), this.ctrlListingTable.GetDefaultSortDirection(ListSortDirection.Ascending));
            // Swapping in a new list object means the old one is the sort source just above, so
            // the assignment must come after that call.
            this.ctrlListingTable.FilteredSortList = newObjectList;

            // The status bar is reached through the parent form, so without a parent no count is
            // shown.
            if (this.ParentForm != null) {
                // Only user searches report the count, e.g. "Products" with the row count, such as
                // 42, passed to the TotalNumberDisplayed template.
                if (userTriggered) {
                    (this.ParentForm as IFormWithStatusBar).EndProgressBar(EnumStatusBarStatusType.StatusType.Success, LanguageHelper.GetMessage(MessageTemplate.TotalNumberDisplayed, "Products", this.ctrlListingTable.Rows.Count.ToString()));
                }
            }
            // Re-selects the product shown in the details form, if it is still in the new list.
            SynchListingSelectionWithDetails();
            // When a user search leaves exactly one row, that row opens in the details form at
            // once without updating back/forward history; background refreshes never do this.
            if (userTriggered && ctrlListingTable != null && ctrlListingTable.FilteredSortList != null && ctrlListingTable.FilteredSortList.Count == 1) {
                ChangeSelectedDetailsRecord(0, false);
            }
        }

        /// <summary>
        /// Selects the grid line for the details form's current id. The id is null when there is no
        /// details form or when CurrentShowingId is not a boxed int.
        /// </summary>
        private void SynchListingSelectionWithDetails() {
            int? id = this.ctrlStockedProduct == null ? null : this.ctrlStockedProduct.CurrentShowingId as int?;
            this.ctrlListingTable.SelectAndScrollToLine(id);
        }

        /// <summary>
        /// Manual refresh: runs synchronously on the UI thread with userTriggered true, then logs a
        /// search action for usage tracking.
        /// </summary>
        private void bttnSearch_Click(object sender, EventArgs e) {
            this.RefreshWholeList(true);

            // log user action
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_Product, UsageTracker.Action.Search);
        }

        /// <summary>
        /// A right-click on the Refresh button clears all search criteria; the left-click search
        /// goes through Click.
        /// </summary>
        private void bttnSearch_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right && this.searchCriteriaManager != null) {
                this.searchCriteriaManager.ResetAllSearchCriteria();
            }
        }

        #region Switching
        /// <summary>
        /// Lets outside code reach the details form directly.
        /// </summary>
        public CtrlProductForm GetDetailsPanel() {
            return this.ctrlStockedProduct;
        }

        /// <summary>
        /// Initialize the details panel.
        /// </summary>
        private void InitDetailsPanelUI() {
            // Initialize details panel.
            this.ctrlStockedProduct = new CtrlProductForm();
            // Gives the details form a reference back to this listing.
            this.ctrlStockedProduct.ParentListing = this;
            this.ctrlStockedProduct.Dock = DockStyle.Fill;
            // Fills the second split pane, the one AutoScrollMinSize and padding are set on in the
            // designer.
            this.ctrlMainSplitPanel.Panel2.Controls.Add(this.ctrlStockedProduct);
        }

        /// <summary>
        /// Every cell click tries to load the clicked row into the details form.
        /// </summary>
        private void ctrlListingTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
            this.ChangedSelectedRecordFromTableSelection();
        }
        /// <summary>
        /// Only Up and Down change the details record from the keyboard, handled on KeyUp so the
        /// grid has already moved its selection.
        /// </summary>
        private void ctrlListingTable_KeyUp(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) {
                this.ChangedSelectedRecordFromTableSelection();
            }
        }

        /// <summary>
        /// MultiSelect is off, so the first selected row is the only one; when nothing is selected
        /// nothing happens.
        /// </summary>
        private void ChangedSelectedRecordFromTableSelection() {
            if (this.ctrlListingTable.SelectedRows.Count > 0) {
                this.ChangeSelectedDetailsRecord(this.ctrlListingTable.SelectedRows[0].Index, true);
            }
        }

        /// <summary>
        /// Maps a grid row to its cached product and shows it. A null object, such as an index with
        /// no row, is ignored, and the navigate-away check still applies because
        /// preAuthorizeNavigateAway is false.
        /// </summary>
        private void ChangeSelectedDetailsRecord(int rowIndex, bool updateUIBackForwardButton) {
            ItemCacheObject selectedObject = this.ctrlListingTable.GetObjectFromIndex(rowIndex);
            if (selectedObject != null) {
                this.ShowItem(selectedObject.ProdId, false, updateUIBackForwardButton);
            }
        }


        /// <summary>
        /// The overloads fill in false for missing flags and all end in ShowItem.
        /// </summary>
        public override Renrenex.Rapid.Base.NavigationResult ShowRecord(int id) {
            return ShowRecord(id, false);
        }
        public override Renrenex.Rapid.Base.NavigationResult ShowRecord(int id, bool updateUIBackForwardButton) {
            return ShowRecord(id, false, updateUIBackForwardButton);
        }
        public override Renrenex.Rapid.Base.NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton) {
            return this.ShowItem(id, preAuthorizeNavigateAway, updateUIBackForwardButton);
        }


        public Renrenex.Rapid.Base.NavigationResult ShowItem(int prodId) {
            return ShowItem(prodId, false, false);
        }
        /// <summary>
        /// Unless the caller has already approved leaving, the details form may veto the change,
        /// and Cancelled is returned without loading or re-selecting anything.
        /// </summary>
        public Renrenex.Rapid.Base.NavigationResult ShowItem(int prodId, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton) {
            if (!preAuthorizeNavigateAway && this.ctrlStockedProduct != null && !this.ctrlStockedProduct.AllowNavigateAway()) {
                return Renrenex.Rapid.Base.NavigationResult.Cancelled;
            }

            this.SuspendLayout();
            // Passes true in the second argument because the navigate-away question was settled
            // just above.
            Renrenex.Rapid.Base.NavigationResult navigationResult = ctrlStockedProduct.ShowRecord(prodId, true, updateUIBackForwardButton);
            this.SynchListingSelectionWithDetails();
            // Gives focus back to the grid so the arrow keys keep moving through the listing after
            // a record loads.
            this.ActiveControl = this.ctrlListingTable;
            this.ResumeLayout(false);

            return navigationResult;
        }

        /// <summary>
        /// Clears the details form for a new product using its parameterless NewRecord, then clears
        /// or moves the grid selection to match the form's id.
        /// </summary>
        public Renrenex.Rapid.Base.NavigationResult ShowEmptyRecord() {
            this.SuspendLayout();
            Renrenex.Rapid.Base.NavigationResult navigationResult = ctrlStockedProduct.NewRecord();
            this.SynchListingSelectionWithDetails();
            this.ResumeLayout(false);

            return navigationResult;
        }
        

        public override Renrenex.Rapid.Base.NavigationResult NewRecord() {
            return NewRecord(false);
        }
        public override Renrenex.Rapid.Base.NavigationResult NewRecord(bool updateUIBackForwardButton) {
            return NewRecord(false, updateUIBackForwardButton);
        }
        /// <summary>
        /// Passes both flags on to the details form, which then decides whether to check for
        /// unsaved changes; the grid selection is then synced to the form's id.
        /// </summary>
        public override Renrenex.Rapid.Base.NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton) {
            Renrenex.Rapid.Base.NavigationResult navigationResult = ctrlStockedProduct.NewRecord(preAuthorizeNavigateAway, updateUIBackForwardButton);
            this.SynchListingSelectionWithDetails();
            return navigationResult;
        }

        /// <summary>
        /// Only starts the cache update; the grid is redrawn later when the cache-updated event
        /// arrives.
        /// </summary>
        public override void RefreshCacheAndListingAsync() {
            ItemCacheListManager.Instance.UpdateCacheAsync();
        }

        /// <summary>
        /// Because a DataError handler is attached, the grid does not show its default error
        /// dialog; bad cells are only logged, with position at warn level and exception details at
        /// debug level.
        /// </summary>
        private void ctrlListingTable_DataError(object sender, DataGridViewDataErrorEventArgs e) {
            log.Warn("DataGridView DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("DataGridView DataError End   -------------");
        }

        /// <summary>
        /// Leaving the listing is allowed exactly when the details form allows it.
        /// </summary>
        public override bool AllowNavigateAway() {
            return this.ctrlStockedProduct.AllowNavigateAway();
        }

        #endregion  Switching

        #region SearchCriteria

        /// <summary>
        /// Registers the criteria the user can choose from, with ids 1 to 19, and adds the manager
        /// to components so it is disposed with this control. Name, Description and Category are
        /// added as starting criteria only when LoadSearchCriteria returns false.
        /// </summary>
        public void InitSearchCriteriaManager() {
            // Criteria rows are placed in splitContainer4.Panel1 and bound through the criteria
            // binding source.
            this.searchCriteriaManager = new Renrenex.Rapid.Base.SearchCriteriaManager(this.splitContainer4.Panel1, this.productListingSearchCriteriaBindingSource, "INV_Product");
            this.components.Add(this.searchCriteriaManager);
            this.searchCriteriaManager.SearchTriggered += new Renrenex.Rapid.Base.SearchCriteriaManager.SearchTriggeredEventHandler(searchCriteriaManager_SearchTriggered);

            // Captured before the space-update handler is attached, so it holds the designer's 49
            // unless layout has changed it.
            initialSplitterDistance = ctrlFilterListingSplitPanel.SplitterDistance;

            List<Renrenex.Rapid.Base.CriteriaDefinition> defaultCriteria = new List<Renrenex.Rapid.Base.CriteriaDefinition>();

            searchCriteriaManager.UpdateSearchCriteriaSpace.AddHandler(new EventHandler<Rapid.Base.SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs>(searchCriteriaManager_UpdateSearchCriteriaSpace));

            #region Active
            // The Show criterion selects one value of the active/inactive enum and binds to
            // searchCriteria.Show, which PinnedColumnVisibility also reads.
            Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardEnumSingle activeInstHandler = new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardEnumSingle(typeof(Renrenex.Rapid.Base.EnumActive.Enums), "Show", false);
            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaActiveSingle = new Renrenex.Rapid.Base.CriteriaDefinition(1, "Show");
            searchCriteriaActiveSingle.SetSearchCriteria(activeInstHandler);
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaActiveSingle);
            #endregion

            #region Name
            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaName = new Renrenex.Rapid.Base.CriteriaDefinition(2, "Item Name/Code");
            searchCriteriaName.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Name"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaName);
            defaultCriteria.Add(searchCriteriaName);
            #endregion

            #region Description
            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaDescription = new Renrenex.Rapid.Base.CriteriaDefinition(3, "Description");
            searchCriteriaDescription.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Description"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaDescription);
            defaultCriteria.Add(searchCriteriaDescription);
            #endregion

            #region Item Type
            Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardEnumSingle itemTypeInstHandler = new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardEnumSingle(typeof(EnumItemType.Enums), "ItemType", true);
            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaItemType = new Renrenex.Rapid.Base.CriteriaDefinition(4, "Type");
            searchCriteriaItemType.SetSearchCriteria(itemTypeInstHandler);
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaItemType);
            #endregion

            #region Category
            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCategory = new Renrenex.Rapid.Base.CriteriaDefinition(5, "Category");
            searchCriteriaCategory.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCategory("CategoryId"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCategory);
            defaultCriteria.Add(searchCriteriaCategory);
            #endregion

            #region Default Price
            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaDefaultPriceFrom = new Renrenex.Rapid.Base.CriteriaDefinition(6, "Price From");
            // Price From and Price To are separate criteria, both given the default pricing
            // scheme's currency getter.
            searchCriteriaDefaultPriceFrom.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCurrency2("DefaultPriceFrom", PricingSchemeCacheListManager.Instance.DefaultPricingSchemeCurrencyGetter));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaDefaultPriceFrom);
            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaDefaultPriceTo = new Renrenex.Rapid.Base.CriteriaDefinition(7, "Price To");
            searchCriteriaDefaultPriceTo.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardCurrency2("DefaultPriceTo", PricingSchemeCacheListManager.Instance.DefaultPricingSchemeCurrencyGetter));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaDefaultPriceTo);
            #endregion

            #region Barcode
            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaBarcode = new Renrenex.Rapid.Base.CriteriaDefinition(8, "Barcode");
            searchCriteriaBarcode.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("BarCode"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaBarcode);
            #endregion

            #region Vendor
            Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardVendor vendorInstHandler = new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardVendor("LastVendorId");
            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaVendorId = new Renrenex.Rapid.Base.CriteriaDefinition(9, "Vendor");
            searchCriteriaVendorId.SetSearchCriteria(vendorInstHandler);
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaVendorId);
            #endregion

            #region Custom
            // Custom-field criteria carry the names of their label and enable settings as well as
            // their bound property.
            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCustom1 = new CriteriaDefinitionCustomField(10, "Custom1", "ProductCustomName1", "ProductCustom1");
            searchCriteriaCustom1.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom1"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCustom1);

            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCustom2 = new CriteriaDefinitionCustomField(11, "Custom2", "ProductCustomName2", "ProductCustom2");
            searchCriteriaCustom2.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom2"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCustom2);

            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCustom3 = new CriteriaDefinitionCustomField(12, "Custom3", "ProductCustomName3", "ProductCustom3");
            searchCriteriaCustom3.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom3"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCustom3);

            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCustom4 = new CriteriaDefinitionCustomField(13, "Custom4", "ProductCustomName4", "ProductCustom4");
            searchCriteriaCustom4.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom4"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCustom4);

            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCustom5 = new CriteriaDefinitionCustomField(14, "Custom5", "ProductCustomName5", "ProductCustom5");
            searchCriteriaCustom5.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom5"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCustom5);

            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCustom6 = new CriteriaDefinitionCustomField(15, "Custom6", "ProductCustomName6", "ProductCustom6");
            searchCriteriaCustom6.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom6"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCustom6);

            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCustom7 = new CriteriaDefinitionCustomField(16, "Custom7", "ProductCustomName7", "ProductCustom7");
            searchCriteriaCustom7.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom7"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCustom7);

            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCustom8 = new CriteriaDefinitionCustomField(17, "Custom8", "ProductCustomName8", "ProductCustom8");
            searchCriteriaCustom8.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom8"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCustom8);

            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCustom9 = new CriteriaDefinitionCustomField(18, "Custom9", "ProductCustomName9", "ProductCustom9");
            searchCriteriaCustom9.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom9"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCustom9);

            Renrenex.Rapid.Base.CriteriaDefinition searchCriteriaCustom10 = new CriteriaDefinitionCustomField(19, "Custom10", "ProductCustomName10", "ProductCustom10");
            searchCriteriaCustom10.SetSearchCriteria(new Renrenex.Rapid.Base.CriteriaDefinition.CreateSearchCriteriaStandardText("Custom10"));
            this.searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaCustom10);
            #endregion

            // Works out which of the registered criteria are offered, before any saved or default
            // ones are added.
            this.searchCriteriaManager.RefreshAvailableSearchCriteria();

            if (!this.searchCriteriaManager.LoadSearchCriteria()) {
                foreach (Renrenex.Rapid.Base.CriteriaDefinition aDefaultCriteria in defaultCriteria) {
                    this.searchCriteriaManager.AddCriteriaInstance(aDefaultCriteria);
                }
            }
        }

        /// <summary>
        /// Runs the refresh as a user search on a pool thread; RefreshWholeList then posts itself
        /// back to the UI thread.
        /// </summary>
        private void searchCriteriaManager_SearchTriggered(Rapid.Base.SearchCriteriaManager sender) {
            ThreadPool.QueueUserWorkItem(RefreshWholeListCallback, true);
        }

        /// <summary>
        /// Grows the search area to fit its criteria rows, e.g. 49 plus a TotalHeight of 60 puts
        /// the splitter at 109.
        /// </summary>
        void searchCriteriaManager_UpdateSearchCriteriaSpace(object sender, Rapid.Base.SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs args) {
            ctrlFilterListingSplitPanel.SplitterDistance = initialSplitterDistance + args.TotalHeight;
        }


        #endregion SearchCriteria

        #region Component Designer generated code

        /// <summary>
        /// Holds the tooltip provider, the binding source and the search criteria manager, so all
        /// three are disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlMainSplitPanel;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
        /// <summary>
        /// Bound grid whose rows are cached product objects; most columns start hidden and are
        /// shown by column settings.
        /// </summary>
        private Renrenex.Rapid.Base.RenrenexDataGridViewWithItemCacheListing ctrlListingTable;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer searchSplitContainer;
        private System.Windows.Forms.Label label5;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlSearchPanel;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnSearch;
        /// <summary>
        /// Bound to the type at design time and to the searchCriteria instance at runtime.
        /// </summary>
        private System.Windows.Forms.BindingSource productListingSearchCriteriaBindingSource;
        private System.Windows.Forms.PictureBox bttnLeftRight;
        /// <summary>
        /// Compared by reference in PinnedColumnVisibility, as are the description and custom
        /// columns.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn IsActive;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemTypeDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn categoryIdDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn descriptionDataGridViewColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn defaultPriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn VendorName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom3;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom4;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom5;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom7;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom8;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom9;
        private System.Windows.Forms.DataGridViewTextBoxColumn Custom10;

        /// <summary>
        /// Disposing components also disposes the search criteria manager added to it.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the main splitter holds the search area over the grid on the left and
        /// the details form on the right. Every grid column is read-only, only Category and Item
        /// are visible by default, and Refresh is wired to both click and right-button mouse-down.
        /// </summary>
        private void InitializeComponent() {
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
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
            this.ctrlListingTable = new Renrenex.Rapid.Base.RenrenexDataGridViewWithItemCacheListing();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.productListingSearchCriteriaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.IsActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.categoryIdDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.descriptionDataGridViewColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.defaultPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.VendorName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Custom10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            ((System.ComponentModel.ISupportInitialize)(this.productListingSearchCriteriaBindingSource)).BeginInit();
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
            this.ctrlMainSplitPanel.Panel1.BackColor = System.Drawing.Color.FromArgb(184, 228, 255);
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
            this.searchSplitContainer.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer, visualTip12);
            // 
            // bttnLeftRight
            // 
            this.bttnLeftRight.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnLeftRight.Cursor = System.Windows.Forms.Cursors.Hand;
            this.bttnLeftRight.Image = Renrenex.Rapid.Base.Properties.Resources.NewIcon_Listing_Table_Expand;
            this.bttnLeftRight.Location = new System.Drawing.Point(219, 4);
            this.bttnLeftRight.Name = "bttnLeftRight";
            this.bttnLeftRight.Size = new System.Drawing.Size(14, 14);
            this.bttnLeftRight.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.bttnLeftRight.TabIndex = 27;
            this.bttnLeftRight.TabStop = false;
            this.visualTipProvider1.SetVisualTip(this.bttnLeftRight, visualTip13);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(21, 177, 255);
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
            this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(248, 248, 248);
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
            this.bttnSearch.OverriddenSize = new System.Drawing.Size(60, 21);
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(204, 238, 255);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlListingTable.AutoGenerateColumns = false;
            this.ctrlListingTable.BackgroundColor = System.Drawing.Color.FromArgb(200, 226, 243);
            this.ctrlListingTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(141, 217, 255);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlListingTable.ColumnHeadersHeight = 40;
            this.ctrlListingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlListingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsActive,
            this.itemTypeDataGridViewTextBoxColumn,
            this.categoryIdDataGridViewTextBoxColumn,
            this.nameDataGridViewTextBoxColumn,
            this.descriptionDataGridViewColumn,
            this.defaultPriceDataGridViewTextBoxColumn,
            this.VendorName,
            this.Custom1,
            this.Custom2,
            this.Custom3,
            this.Custom4,
            this.Custom5,
            this.Custom6,
            this.Custom7,
            this.Custom8,
            this.Custom9,
            this.Custom10});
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
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(217, 244, 255);
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.FromArgb(3, 116, 229);
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.Color.White;
            this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlListingTable.ColumnSettingsTableName = "INV_ProductListing";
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
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(204, 238, 255);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(141, 217, 255);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(21, 177, 255);
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = (Skybound.VisualTips.VisualTipShadow)2;
            // 
            // productListingSearchCriteriaBindingSource
            // 
            this.productListingSearchCriteriaBindingSource.DataSource = typeof(DlgSearchProduct_SearchCriteria);
            // 
            // IsActive
            // 
            this.IsActive.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.IsActive.DataPropertyName = "IsActive";
            this.IsActive.FillWeight = 45F;
            this.IsActive.HeaderText = "Active";
            this.IsActive.Name = "IsActive";
            this.IsActive.ReadOnly = true;
            this.IsActive.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.IsActive.Visible = false;
            // 
            // itemTypeDataGridViewTextBoxColumn
            // 
            this.itemTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.itemTypeDataGridViewTextBoxColumn.DataPropertyName = "ItemTypeName";
            this.itemTypeDataGridViewTextBoxColumn.FillWeight = 60F;
            this.itemTypeDataGridViewTextBoxColumn.HeaderText = "Type";
            this.itemTypeDataGridViewTextBoxColumn.Name = "itemTypeDataGridViewTextBoxColumn";
            this.itemTypeDataGridViewTextBoxColumn.ReadOnly = true;
            this.itemTypeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.itemTypeDataGridViewTextBoxColumn.Visible = false;
            // 
            // categoryIdDataGridViewTextBoxColumn
            // 
            this.categoryIdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.categoryIdDataGridViewTextBoxColumn.DataPropertyName = "CategoryName";
            this.categoryIdDataGridViewTextBoxColumn.HeaderText = "Category";
            this.categoryIdDataGridViewTextBoxColumn.Name = "categoryIdDataGridViewTextBoxColumn";
            this.categoryIdDataGridViewTextBoxColumn.ReadOnly = true;
            this.categoryIdDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 120F;
            this.nameDataGridViewTextBoxColumn.HeaderText = "Item";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // descriptionDataGridViewColumn
            // 
            this.descriptionDataGridViewColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.descriptionDataGridViewColumn.DataPropertyName = "Description";
            this.descriptionDataGridViewColumn.FillWeight = 200F;
            this.descriptionDataGridViewColumn.HeaderText = "Description";
            this.descriptionDataGridViewColumn.Name = "descriptionDataGridViewColumn";
            this.descriptionDataGridViewColumn.ReadOnly = true;
            this.descriptionDataGridViewColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.descriptionDataGridViewColumn.Visible = false;
            // 
            // defaultPriceDataGridViewTextBoxColumn
            // 
            this.defaultPriceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.defaultPriceDataGridViewTextBoxColumn.DataPropertyName = "CurrencyDefaultPrice";
            this.defaultPriceDataGridViewTextBoxColumn.FillWeight = 65F;
            this.defaultPriceDataGridViewTextBoxColumn.HeaderText = "Default Price";
            this.defaultPriceDataGridViewTextBoxColumn.Name = "defaultPriceDataGridViewTextBoxColumn";
            this.defaultPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.defaultPriceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.defaultPriceDataGridViewTextBoxColumn.Visible = false;
            // 
            // VendorName
            // 
            this.VendorName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.VendorName.DataPropertyName = "LastVendorName";
            this.VendorName.HeaderText = "Last Vendor";
            this.VendorName.Name = "VendorName";
            this.VendorName.ReadOnly = true;
            this.VendorName.Visible = false;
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
            // Custom4
            // 
            this.Custom4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom4.DataPropertyName = "Custom4";
            this.Custom4.HeaderText = "Custom4";
            this.Custom4.Name = "Custom4";
            this.Custom4.ReadOnly = true;
            this.Custom4.Visible = false;
            // 
            // Custom5
            // 
            this.Custom5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom5.DataPropertyName = "Custom5";
            this.Custom5.HeaderText = "Custom5";
            this.Custom5.Name = "Custom5";
            this.Custom5.ReadOnly = true;
            this.Custom5.Visible = false;
            // 
            // Custom6
            // 
            this.Custom6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom6.DataPropertyName = "Custom6";
            this.Custom6.HeaderText = "Custom6";
            this.Custom6.Name = "Custom6";
            this.Custom6.ReadOnly = true;
            this.Custom6.Visible = false;
            // 
            // Custom7
            // 
            this.Custom7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom7.DataPropertyName = "Custom7";
            this.Custom7.HeaderText = "Custom7";
            this.Custom7.Name = "Custom7";
            this.Custom7.ReadOnly = true;
            this.Custom7.Visible = false;
            // 
            // Custom8
            // 
            this.Custom8.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom8.DataPropertyName = "Custom8";
            this.Custom8.HeaderText = "Custom8";
            this.Custom8.Name = "Custom8";
            this.Custom8.ReadOnly = true;
            this.Custom8.Visible = false;
            // 
            // Custom9
            // 
            this.Custom9.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom9.DataPropertyName = "Custom9";
            this.Custom9.HeaderText = "Custom9";
            this.Custom9.Name = "Custom9";
            this.Custom9.ReadOnly = true;
            this.Custom9.Visible = false;
            // 
            // Custom10
            // 
            this.Custom10.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Custom10.DataPropertyName = "Custom10";
            this.Custom10.HeaderText = "Custom10";
            this.Custom10.Name = "Custom10";
            this.Custom10.ReadOnly = true;
            this.Custom10.Visible = false;
            // 
            // CtrlProduct
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlMainSplitPanel);
            this.Name = "CtrlProduct";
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
            ((System.ComponentModel.ISupportInitialize)(this.productListingSearchCriteriaBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
