/*
 * Shows current stock records in a paged, cached grid, with a filter bar above it. The constructor
 * builds the designer layout, creates a SearchCriteriaManager in the empty top panel of the search
 * area, and binds its binding source to one SearchCurrentStock_SearchCriteria instance. Searches
 * can come from the manager, the Refresh button or RefreshCacheAndListing. Each one pushes that
 * instance to the manager, copies its fields into a fresh CurrentStockListingCriteria exposed
 * through ListingSearchCriteria, and refreshes the whole list. Column visibility and custom column
 * headers follow company preferences and custom field settings, and are reapplied whenever options
 * refresh.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;

using Renrenex.Rapid.Base;

using log4net;

namespace Renrenex.Rapid.Module
{
    public partial class CtrlCurrentStock : BasePagedListingControl<CurrentStockListingList, CurrentStockListingObject, CurrentStockListingCriteria>, IControlByOptions
    {
        /// <summary>
        /// Written to only by the grid's DataError handler below.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Replaced with a new object on every search by GetCurrentStockListingCriteria rather than
        /// edited in place. Until the first search, ListingSearchCriteria returns this empty
        /// instance.
        /// </summary>
        private CurrentStockListingCriteria listingSearchCriteria = new CurrentStockListingCriteria();

        /// <summary>
        /// When true, each visibility change clears the grid selection; see OnVisibleChanged.
        /// </summary>
        public Boolean TrySyncSelectionWithDetails
        {
            get { return _TrySyncSelectionWithDetails; }
            set { _TrySyncSelectionWithDetails = value; }
        }
        Boolean _TrySyncSelectionWithDetails;

        /// <summary>
        /// The single object the filter bar edits through the binding source for the control's
        /// whole lifetime. Push and Pull move criteria between it and the manager.
        /// </summary>
        private SearchCurrentStock_SearchCriteria searchCriteria = new SearchCurrentStock_SearchCriteria();

        #region Constructor and destructor

        /// <summary>
        /// InitializeComponent must run before InitSearchCriteriaManager, because the manager needs
        /// splitContainer4.Panel1, the binding source and the components container. The binding
        /// source's DataSource is then swapped from the designer's type to the live criteria
        /// instance.
        /// </summary>
        public CtrlCurrentStock()
        {
            SuspendLayout();
            InitializeComponent();
            UILanguage.RegisterAndUpdateAll(this);
            InitSearchCriteriaManager();
            dlgSearchCurrentStock_SearchCriteriaBindingSource.DataSource = searchCriteria;

            ctrlListingTable.ClearSelection();

            // The width is set before the handler is attached, so the field already has a value
            // when the handler first runs.
            oldSearchPanelWidth = ctrlSearchPanel.Width;
            ctrlSearchPanel.SizeChanged += new EventHandler(base_ctrlSearchPanel_SizeChanged);

            // Passes PinnedColumnVisibility as the callback, so columns hidden by preferences are
            // applied through the column settings manager.
            ColumnSettingsManager.InitAdvancedColumnSettingsManager(CtrlListingTable, null, "INV_CurrentStockListing", PinnedColumnVisibility, ColorScheme.InventoryBackground);

            this.ResumeLayout(false);
        }
        #endregion

        #region PinnedColumnVisibility

        /// <summary>
        /// Returns false to force a column hidden when its preference or custom field flag is off,
        /// and null (no pin) otherwise. For example, with ShowDescription false the description
        /// column gets false, and with it true it gets null. Columns that match no check, such as
        /// Quantity or Location, always get null.
        /// </summary>
        public Boolean? PinnedColumnVisibility(DataGridViewColumn col)
        {
            if (col == itemDescriptionDataGridViewColumn)
                return CompanyPreferences.Instance.ShowDescription ? null : (Boolean?)false;

            else if (col == sublocationDataGridViewTextBoxColumn)
                return CompanyPreferences.Instance.ShowSublocation ? null : (Boolean?)false;

            #region CustomFields

            // Each custom column is tied to the flag with the same number, so the Custom3 column
            // follows ProductCustom3. A column matches at most one check, so the order of these
            // checks does not matter.
            if (col == Custom1)
                return CustomFields.Instance.ProductCustom1 ? null : (Boolean?)false;

            if (col == Custom2)
                return CustomFields.Instance.ProductCustom2 ? null : (Boolean?)false;

            if (col == Custom3)
                return CustomFields.Instance.ProductCustom3 ? null : (Boolean?)false;

            if (col == Custom4)
                return CustomFields.Instance.ProductCustom4 ? null : (Boolean?)false;

            if (col == Custom5)
                return CustomFields.Instance.ProductCustom5 ? null : (Boolean?)false;

            if (col == Custom6)
                return CustomFields.Instance.ProductCustom6 ? null : (Boolean?)false;

            if (col == Custom7)
                return CustomFields.Instance.ProductCustom7 ? null : (Boolean?)false;

            if (col == Custom8)
                return CustomFields.Instance.ProductCustom8 ? null : (Boolean?)false;

            if (col == Custom9)
                return CustomFields.Instance.ProductCustom9 ? null : (Boolean?)false;

            if (col == Custom10)
                return CustomFields.Instance.ProductCustom10 ? null : (Boolean?)false;

            #endregion
            return null;
        }

        #endregion

        #region OnLoad, OnVisibleChanged

        /// <summary>
        /// Options are registered and the first UI refresh runs after the base load. The refresh
        /// depends on searchCriteriaManager, which the constructor has already created.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            this.SuspendLayout();
            base.OnLoad(e);

            OptionControlsManager.Instance.RegisterOptionControls(this);
            RefreshUIFromCompanyOrPersonalOptions();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Overwrites the designer headers "Custom1" to "Custom10" each time options refresh, so a
        /// renamed custom field shows its new name.
        /// </summary>
        private void InitListingColumns()
        {
            // custom fields use Product custom names
            this.Custom1.HeaderText = CustomFields.Instance.ProductCustomName1;
            this.Custom2.HeaderText = CustomFields.Instance.ProductCustomName2;
            this.Custom3.HeaderText = CustomFields.Instance.ProductCustomName3;
            this.Custom4.HeaderText = CustomFields.Instance.ProductCustomName4;
            this.Custom5.HeaderText = CustomFields.Instance.ProductCustomName5;
            this.Custom6.HeaderText = CustomFields.Instance.ProductCustomName6;
            this.Custom7.HeaderText = CustomFields.Instance.ProductCustomName7;
            this.Custom8.HeaderText = CustomFields.Instance.ProductCustomName8;
            this.Custom9.HeaderText = CustomFields.Instance.ProductCustomName9;
            this.Custom10.HeaderText = CustomFields.Instance.ProductCustomName10;
        }

        /// <summary>
        /// Has no body. Dispose calls it before disposing components, so any teardown added here
        /// runs while the search criteria manager still exists.
        /// </summary>
        void DisposeCleanup()
        {
        }

        /// <summary>
        /// Becoming visible refreshes the status bar count. The cast assumes the parent form
        /// implements IFormWithStatusBar and throws InvalidCastException if it does not.
        /// </summary>
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);

            if (TrySyncSelectionWithDetails)
                ctrlListingTable.ClearSelection();

            // With 42 rows, the message is built from "Current Stock Items" and "42".
            // AllowUserToAddRows is false, so Rows.Count includes no blank new-row.
            if (ParentForm != null && Visible)
                ((IFormWithStatusBar)ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.TotalNumberDisplayed, 
                    LanguageHelper.GetMessage(MessageTemplate.TotalNumberDisplayed, 
                    "Current Stock Items", ctrlListingTable.Rows.Count.ToString()));
        }
        #endregion

        #region Base overriden properties

        /// <summary>
        /// Hands the designer grid to the base class as its cached listing table.
        /// </summary>
        public override RenrenexDataGridViewWithCachedListing<CurrentStockListingObject> CtrlCachedListingTable 
        {
            get { return ctrlListingTable; }
        }
        /// <summary>
        /// There is no detail panel, so the listing takes the whole lower pane.
        /// </summary>
        protected override bool HasDetailPanel
        {
            get { return false; }
        }
        /// <summary>
        /// Default sort is descending by ItemName.
        /// </summary>
        protected override SortOrder DefaultSortOrder
        {
            get { return SortOrder.Descending; }
        }
        protected override string DefaultSortPropertyName
        {
            get { return "ItemName"; }
        }
        protected override string ListingObjectNameSingular
        {
            get { return "Current Stock"; }
        }
        protected override string ListingObjectNamePlural
        {
            get { return "Current Stock Items"; }
        }
        public override CurrentStockListingCriteria ListingSearchCriteria
        {
            get { return listingSearchCriteria; }
        }
        /// <summary>
        /// Copies each field into a new object and also stores it in listingSearchCriteria. Name
        /// maps to ItemName and Description maps to ItemDescription, and any property not copied
        /// keeps its default. Because a new object is built each time, earlier criteria objects are
        /// never changed.
        /// </summary>
        private CurrentStockListingCriteria GetCurrentStockListingCriteria(SearchCurrentStock_SearchCriteria criteria)
        {
            listingSearchCriteria = new CurrentStockListingCriteria();

            listingSearchCriteria.ProdId = criteria.ProdId;
            listingSearchCriteria.ItemName = criteria.Name;
            listingSearchCriteria.ItemDescription = criteria.Description;
            listingSearchCriteria.QuantityFrom = criteria.QuantityFrom;
            listingSearchCriteria.QuantityTo = criteria.QuantityTo;
            listingSearchCriteria.LocationId = criteria.LocationId;
            listingSearchCriteria.Sublocation = criteria.Sublocation;
            listingSearchCriteria.CategoryId = criteria.CategoryId;
            listingSearchCriteria.LastVendorId = criteria.LastVendorId;

            listingSearchCriteria.Custom1 = criteria.Custom1;
            listingSearchCriteria.Custom2 = criteria.Custom2;
            listingSearchCriteria.Custom3 = criteria.Custom3;
            listingSearchCriteria.Custom4 = criteria.Custom4;
            listingSearchCriteria.Custom5 = criteria.Custom5;
            listingSearchCriteria.Custom6 = criteria.Custom6;
            listingSearchCriteria.Custom7 = criteria.Custom7;
            listingSearchCriteria.Custom8 = criteria.Custom8;
            listingSearchCriteria.Custom9 = criteria.Custom9;
            listingSearchCriteria.Custom10 = criteria.Custom10;
            return listingSearchCriteria;
        }

        #endregion

        #region Search Panel

        #region Search criteria changed
        /// <summary>
        /// Unboxes the state object to Boolean; any other state value throws InvalidCastException.
        /// </summary>
        private void ApplySimpleSearchFilterCallback(object userTriggered)
        {
            ApplySimpleSearchFilter((Boolean)userTriggered);
        }

        /// <summary>
        /// Order matters here: push the edited criteria to the manager, rebuild the listing
        /// criteria from them, and only then refresh. userTriggered is passed through unchanged to
        /// RefreshWholeList.
        /// </summary>
        private void ApplySimpleSearchFilter(Boolean userTriggered)
        {
            searchCriteriaManager.Push(this.searchCriteria);

            listingSearchCriteria = GetCurrentStockListingCriteria(this.searchCriteria);
            RefreshWholeList(userTriggered);
        }
        #endregion

        #region RefreshUIFromSearch
        /// <summary>
        /// Reverse of the Push in ApplySimpleSearchFilter: copies the manager's criteria back into
        /// the object the filter bar edits.
        /// </summary>
        protected override void DoRefreshUIFromSearch()
        {

            searchCriteriaManager.Pull(searchCriteria);
        }
        #endregion
        #endregion

        #region Initialize SearchCriteriaManager + Event handlers
        // --- Filter section code
        SearchCriteriaManager searchCriteriaManager;
        /// <summary>
        /// The splitter distance before any criteria rows are added; UpdateSearchCriteriaSpace adds
        /// the rows' height on top of it.
        /// </summary>
        Int32 initialSplitterDistance;

        private void bttnSearch_Click(object sender, EventArgs e)
        {
            // A Refresh click filters synchronously on the UI thread, as searches raised by the
            // criteria manager do.
            ApplySimpleSearchFilter(true);
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_CurrentStock, UsageTracker.Action.Search);
        }

        /// <summary>
        /// A right-click on Refresh resets all criteria. The null check covers a click before the
        /// manager exists.
        /// </summary>
        private void bttnSearch_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && searchCriteriaManager != null)
                searchCriteriaManager.ResetAllSearchCriteria();
        }

        /// <summary>
        /// Entry point for code outside the control. It passes false, so this refresh is not
        /// treated as user-triggered.
        /// </summary>
        public void RefreshCacheAndListing()
        {
            ApplySimpleSearchFilter(false);
        }


        /// <summary>
        /// Grid binding errors are only logged: the column and row indices at Warn, the message and
        /// stack trace at Debug. Handling the event keeps DataGridView from showing its default
        /// error dialog.
        /// </summary>
        private void ctrlListingTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            log.Warn("DataGridView DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("DataGridView DataError End   -------------");
        }

        // --- Split Container Code
        public void InitSearchCriteriaManager()
        {
            // The manager places criteria rows in splitContainer4.Panel1. Adding it to components
            // means it is disposed together with the control.
            searchCriteriaManager = new SearchCriteriaManager(this.splitContainer4.Panel1, dlgSearchCurrentStock_SearchCriteriaBindingSource, "INV_CurrentStock");
            components.Add(searchCriteriaManager);
            searchCriteriaManager.SearchTriggered += new SearchCriteriaManager.SearchTriggeredEventHandler(searchCriteriaManager_SearchTriggered);
            // Read before any criteria rows are added at the end of this method, so it holds the
            // designer value of 49 with no criteria space included.
            initialSplitterDistance = this.ctrlFilterListingSplitPanel.SplitterDistance;

            List<CriteriaDefinition> shownByDefault = new List<CriteriaDefinition>();
            searchCriteriaManager.UpdateSearchCriteriaSpace.AddHandler(new EventHandler<SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs>(searchCriteriaManager_UpdateSearchCriteriaSpace));

            // The item criterion's product picker is fixed to stocked products, and its item type
            // setting is disabled.
            CriteriaDefinition.CreateSearchCriteriaStandardProduct products = new CriteriaDefinition.CreateSearchCriteriaStandardProduct("ProdId");
            // This local shadows the searchCriteria field and only configures the product picker.
            var searchCriteria = new DlgSearchProduct_SearchCriteria();
            searchCriteria.ItemType = (Int32)EnumItemTypeForFilters.Enums.StockedProduct;
            searchCriteria.EnableItemType = false;
            products.SetProductFilter(searchCriteria);

            CriteriaDefinition prodId = new CriteriaDefinition((Int32)CriteriaDefinition.StandardCriteriaType.Product, "Item");
            prodId.SetSearchCriteria(products);
            searchCriteriaManager.AllSearchCriteria.Add(prodId);
            shownByDefault.Add(prodId);

            CriteriaDefinition quantityFrom = new CriteriaDefinition((Int32)CriteriaDefinition.StandardCriteriaType.QuantityFrom, "Quantity From");
            quantityFrom.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardQuantity("QuantityFrom"));
            searchCriteriaManager.AllSearchCriteria.Add(quantityFrom);

            CriteriaDefinition quantityTo = new CriteriaDefinition((Int32)CriteriaDefinition.StandardCriteriaType.QuantityTo, "Quantity To");
            quantityTo.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardQuantity("QuantityTo"));
            searchCriteriaManager.AllSearchCriteria.Add(quantityTo);

            CriteriaDefinition locationId = new CriteriaDefinition((Int32)CriteriaDefinition.StandardCriteriaType.Location, "Location");
            locationId.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardLocation("LocationId", "ProdId"));
            searchCriteriaManager.AllSearchCriteria.Add(locationId);
            shownByDefault.Add(locationId);

            CriteriaDefinition sublocation = new CriteriaDefinitionSublocation((Int32)CriteriaDefinition.StandardCriteriaType.Sublocation, "Sublocation");

            sublocation.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardSublocation("Sublocation"));
            searchCriteriaManager.AllSearchCriteria.Add(sublocation);
            shownByDefault.Add(sublocation);

            CriteriaDefinition categoryId = new CriteriaDefinition((Int32)CriteriaDefinition.StandardCriteriaType.Category, "Category");
            categoryId.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardCategory("CategoryId"));
            searchCriteriaManager.AllSearchCriteria.Add(categoryId);
            shownByDefault.Add(categoryId);

            CriteriaDefinition.CreateSearchCriteriaStandardVendor lastVendor = new CriteriaDefinition.CreateSearchCriteriaStandardVendor("LastVendorId");
            CriteriaDefinition LastVendorId = new CriteriaDefinition((Int32)CriteriaDefinition.StandardCriteriaType.LastVendor, "Last Vendor");
            LastVendorId.SetSearchCriteria(lastVendor);
            searchCriteriaManager.AllSearchCriteria.Add(LastVendorId);

            // Custom criteria use ids 10 to 19 for Custom1 to Custom10. Their name and flag keys
            // match the CustomFields properties used for column headers and visibility.
            CriteriaDefinition custom1 = new CriteriaDefinitionCustomField(10, "Custom1", "ProductCustomName1", "ProductCustom1");
            custom1.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom1"));
            searchCriteriaManager.AllSearchCriteria.Add(custom1);

            CriteriaDefinition custom2 = new CriteriaDefinitionCustomField(11, "Custom2", "ProductCustomName2", "ProductCustom2");
            custom2.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom2"));
            searchCriteriaManager.AllSearchCriteria.Add(custom2);

            CriteriaDefinition custom3 = new CriteriaDefinitionCustomField(12, "Custom3", "ProductCustomName3", "ProductCustom3");
            custom3.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom3"));
            searchCriteriaManager.AllSearchCriteria.Add(custom3);

            CriteriaDefinition custom4 = new CriteriaDefinitionCustomField(13, "Custom4", "ProductCustomName4", "ProductCustom4");
            custom4.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom4"));
            searchCriteriaManager.AllSearchCriteria.Add(custom4);

            CriteriaDefinition custom5 = new CriteriaDefinitionCustomField(14, "Custom5", "ProductCustomName5", "ProductCustom5");
            custom5.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom5"));
            searchCriteriaManager.AllSearchCriteria.Add(custom5);

            CriteriaDefinition custom6 = new CriteriaDefinitionCustomField(15, "Custom6", "ProductCustomName6", "ProductCustom6");
            custom6.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom6"));
            searchCriteriaManager.AllSearchCriteria.Add(custom6);

            CriteriaDefinition custom7 = new CriteriaDefinitionCustomField(16, "Custom7", "ProductCustomName7", "ProductCustom7");
            custom7.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom7"));
            searchCriteriaManager.AllSearchCriteria.Add(custom7);

            CriteriaDefinition custom8 = new CriteriaDefinitionCustomField(17, "Custom8", "ProductCustomName8", "ProductCustom8");
            custom8.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom8"));
            searchCriteriaManager.AllSearchCriteria.Add(custom8);

            CriteriaDefinition custom9 = new CriteriaDefinitionCustomField(18, "Custom9", "ProductCustomName9", "ProductCustom9");
            custom9.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom9"));
            searchCriteriaManager.AllSearchCriteria.Add(custom9);

            CriteriaDefinition custom10 = new CriteriaDefinitionCustomField(19, "Custom10", "ProductCustomName10", "ProductCustom10");
            custom10.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("Custom10"));
            searchCriteriaManager.AllSearchCriteria.Add(custom10);

            // Runs after every definition is registered, so the available list includes all of
            // them.
            searchCriteriaManager.RefreshAvailableSearchCriteria();

            // initial load
            if (!searchCriteriaManager.LoadSearchCriteria())
            {
                // Used only when no saved criteria load. It adds the four defaults in order: item,
                // location, sublocation and category.
                foreach (CriteriaDefinition d in shownByDefault)
                    searchCriteriaManager.AddCriteriaInstance(d);
            }
        }

        void searchCriteriaManager_SearchTriggered(SearchCriteriaManager sender)
        {
            // Runs the search on the UI thread, since Push reads the criteria controls, and always
            // counts it as user-triggered.
            ApplySimpleSearchFilter(true);
        }

        /// <summary>
        /// For example, if the criteria rows total 50 pixels high, the distance becomes 49 + 50 =
        /// 99. The int cast drops any fractional height.
        /// </summary>
        private void searchCriteriaManager_UpdateSearchCriteriaSpace(object sender, SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs args)
        {
            ctrlFilterListingSplitPanel.SplitterDistance = initialSplitterDistance + (int)args.TotalHeight;
        }
        private void lnkAddSearchCriteria_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Index 0 is the item criterion, since it was added first.
            searchCriteriaManager.AddCriteriaInstance(searchCriteriaManager.AllSearchCriteria[0]);
        }
        #endregion

        /// <summary>
        /// Runs from OnLoad and whenever options refresh. Headers are set before column settings
        /// are refreshed, and the available search criteria are refreshed last.
        /// </summary>
        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            InitListingColumns();
            // show column settings
            ColumnSettingsManager.RefreshColumnSettings();
            searchCriteriaManager.RefreshAvailableSearchCriteria();
        }

        private void ctrlListingTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A row that maps to no object is ignored.
            CurrentStockListingObject obj = ctrlListingTable.GetObjectFromIndex(e.RowIndex);
            if (obj == null)
                return;

            // Permission is checked before anything opens. Without product view rights, only a
            // status bar error is shown.
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.INV_Product_View))
            {
                // inform user to ask for permission
                ((IFormWithStatusBar)ParentForm).ShowStatusbarText(EnumStatusBarStatusType.StatusType.Error, "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }
            // Opens the product control through the root window and casts the result to
            // CtrlProduct, then shows the row's product.
            CtrlProduct ctrl = (CtrlProduct)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_NewProduct);
            ctrl.Show(ShowPanel.PartialListingWithDetails);
            ctrl.ShowItem(obj.ProdId, true, true);
        }
        /// <summary>
        /// Explicit interface member that forwards to Control.IsDisposed.
        /// </summary>
        bool IControlByOptions.IsDisposed
        {
            get { return IsDisposed; }
        }
    }
}
