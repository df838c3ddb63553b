/*
 * Shows inventory transaction history as a paged, read-only grid filtered by a configurable set of
 * search criteria. The constructor builds the controls, then a SearchCriteriaManager that owns the
 * criteria widgets inside the search strip and is bound to one shared searchCriteria object. A
 * search, whether from the Refresh button, the manager's SearchTriggered event or
 * RefreshCacheAndListing, pushes that object, rebuilds listingSearchCriteria from it and reloads
 * the whole list. Double-clicking a row opens the underlying record, and option changes re-apply
 * the column settings and the available criteria.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using System.Threading;

namespace Renrenex.Rapid.Module
{
	public partial class CtrlHistory : BasePagedListingControl<TransactionHistoryListingList, TransactionHistoryListingObject, TransactionHistoryListingCriteria>, IControlByOptions
	{
		/// <summary>
		/// Logger named after the declaring type, CtrlHistory.
		/// </summary>
		static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// When set, the grid selection is cleared on every visibility change.
		/// </summary>
		bool _TrySyncSelectionWithDetails;
		/// <summary>
		/// Replaced by a new instance on each search, so ListingSearchCriteria returns the criteria
		/// of the most recent search.
		/// </summary>
		TransactionHistoryListingCriteria listingSearchCriteria = new TransactionHistoryListingCriteria();
		/// <summary>
		/// One instance for the control's lifetime; it is the binding source's data object and is
		/// edited in place rather than replaced.
		/// </summary>
		TransactionHistoryListingSearchCriteria searchCriteria = new TransactionHistoryListingSearchCriteria();
		SearchCriteriaManager searchCriteriaManager;
		/// <summary>
		/// Splitter distance before any criteria rows are added; the extra height of the criteria
		/// rows is added to this base.
		/// </summary>
		int initialSplitterDistance;

		public CtrlHistory()
		{
			this.SuspendLayout();
			// Must run first: InitSearchCriteriaManager uses splitContainer4, the binding source
			// and components, all created here.
			InitializeComponent();
			UILanguage.RegisterAndUpdateAll(this);

			InitSearchCriteriaManager();
			// Replaces the type the binding source was given in InitializeComponent with the live
			// criteria object, after the manager has been built on that binding source.
			transactionHistoryListingSearchCriteriaBindingSource.DataSource = searchCriteria;
			
			this.ctrlListingTable.ClearSelection();

			oldSearchPanelWidth = this.ctrlSearchPanel.Width;
			this.ctrlSearchPanel.SizeChanged += new EventHandler(base_ctrlSearchPanel_SizeChanged);

			// Column visibility for the listing goes through PinnedColumnVisibility, so the
			// description and sublocation columns follow the company preferences.
			this.ColumnSettingsManager.InitAdvancedColumnSettingsManager(this.CtrlListingTable, null, "INV_HistoryListing", new AdvancedColumnSettingsManager.PinnedColumnVisibilityDelegate(this.PinnedColumnVisibility),
				ColorScheme.InventoryBackground);

			this.ResumeLayout(false);
		}

		/// <summary>
		/// Returns false to force a column hidden and null for no forced value; it never returns
		/// true. The preferences are read on each call, so a changed setting shows after the column
		/// settings are refreshed.
		/// </summary>
		public bool? PinnedColumnVisibility(System.Windows.Forms.DataGridViewColumn col)
		{
			// hide the item description column when descriptions are turned off
			if( col == this.itemDescriptionDataGridViewTextBoxColumn)
			{
				if (CompanyPreferences.Instance.ShowDescription)
				{
					return null;
				}
				else
				{
					return false;
				}
			}
			
			// hide the to sublocation column when sublocations are turned off
			if (col == this.toSublocationDataGridViewTextBoxColumn)
			{
				if (CompanyPreferences.Instance.ShowSublocation)
				{
					return null;
				}
				else
				{
					return false;
				}
			}
			
			// hide the from sublocation column when sublocations are turned off
			if (col == this.fromSublocationDataGridViewTextBoxColumn)
			{
				if(CompanyPreferences.Instance.ShowSublocation)
				{
					return null;
				}
				else
				{
					return false;
				}
			}

			return null;
		}

		protected override void OnLoad(EventArgs e)
		{
			this.SuspendLayout();

			base.OnLoad(e);

            // Registration happens after base loading, once the control is part of a form.
            OptionControlsManager.Instance.RegisterOptionControls(this);
			this.ResumeLayout(false);
		}

		private void DisposeCleanup()
		{
		}

		#region BasePagedListingControl members

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			
			// The selection is cleared on each show and on each hide while the flag is set.
			if (_TrySyncSelectionWithDetails)
			{
				ctrlListingTable.ClearSelection();
			}
			// The parent form must implement IFormWithStatusBar, or the cast throws; the message
			// reports the row count, e.g. 25 rows gives a total of 25 History Items.
			if (ParentForm != null && this.Visible)
			{
				((IFormWithStatusBar) ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Idle, LanguageHelper.GetMessage(MessageTemplate.TotalNumberDisplayed, "History Items", ctrlListingTable.Rows.Count.ToString()));
			}
		}

		public bool TrySyncSelectionWithDetails
		{
			get { return _TrySyncSelectionWithDetails; }
			set { _TrySyncSelectionWithDetails = value; }
		}
		
		public override RenrenexDataGridViewWithCachedListing<TransactionHistoryListingObject> CtrlCachedListingTable
		{
			get { return ctrlListingTable; }
		}
		
		protected override bool HasDetailPanel
		{
			get { return false; }
		}
		
		protected override SortOrder DefaultSortOrder
		{
			// Newest transactions come first unless the user sorts otherwise.
			get { return System.Windows.Forms.SortOrder.Descending; }
		}
		
		protected override string DefaultSortPropertyName
		{
			get { return "TransactionDate"; }
		}
		
		protected override string ListingObjectNameSingular
		{
			get { return "Transaction History"; }
		}
		
		protected override string ListingObjectNamePlural
		{
			get { return "History Items"; }
		}
		
		public override TransactionHistoryListingCriteria ListingSearchCriteria
		{
			get { return listingSearchCriteria; }
		}

        #endregion

        #region Search

		/// <summary>
		/// Unboxes the state object as a bool; anything else, including null, throws.
		/// </summary>
		private void ApplySimpleSearchFilterCallback(object userTriggered)
		{
			this.ApplySimpleSearchFilter((bool) userTriggered);
		}
		
		private void ApplySimpleSearchFilter(bool userTriggered)
		{
            // Order matters: the criteria are pushed before the new listing criteria are built
            // from searchCriteria, and the list is refreshed only after that.
            searchCriteriaManager.Push(searchCriteria);

            listingSearchCriteria = new TransactionHistoryListingCriteria(searchCriteria);

            RefreshWholeList(userTriggered);
		}

		protected override void DoRefreshUIFromSearch()
		{
            // The reverse of the Push in ApplySimpleSearchFilter, on the same searchCriteria
            // object.
            searchCriteriaManager.Pull(searchCriteria);
		}

		/// <summary>
		/// User search path: runs the search as user-triggered and then records a usage action.
		/// </summary>
		private void bttnSearch_Click(object sender, EventArgs e)
		{
			ApplySimpleSearchFilter(true);
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory,
                UsageTracker.Entity.Inv_History, UsageTracker.Action.Search);
		}

		private void bttnSearch_MouseDown(object sender, MouseEventArgs e)
		{
			// A right-click resets every criterion but runs no search; the null check covers a
			// click before the manager exists.
			if (e.Button == System.Windows.Forms.MouseButtons.Right
				&& searchCriteriaManager != null)
			{
				searchCriteriaManager.ResetAllSearchCriteria();
			}
		}

		/// <summary>
		/// Same search as the button, but marked as not user-triggered and with no usage recorded.
		/// </summary>
		public void RefreshCacheAndListing()
		{
			ApplySimpleSearchFilter(false);
		}

		/// <summary>
		/// Logs the cell position at Warn and the exception details at Debug, and leaves the event
		/// args unchanged.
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

		private void ctrlListingTable_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			// A null object, such as from a header double-click, leaves the method with nothing
			// opened.
			TransactionHistoryListingObject transaction = ctrlListingTable.GetObjectFromIndex(e.RowIndex);
			
            if (transaction == null) return;
			FmNewRootWindow.Instance.OpenHistoryItem(transaction.BatchType, transaction.RecordId);
		}

		public void RefreshUIFromCompanyOrPersonalOptions()
		{
            // Columns are refreshed before the criteria so both pick up the changed options.
            this.ColumnSettingsManager.RefreshColumnSettings();

            searchCriteriaManager.RefreshAvailableSearchCriteria();
		}

		/// <summary>
		/// Explicit interface member that forwards to the control's own IsDisposed.
		/// </summary>
		bool IControlByOptions.IsDisposed
		{
			get { return IsDisposed; }
		}
	
		#region Search Criteria manager

		public void InitSearchCriteriaManager()
		{
            searchCriteriaManager = new SearchCriteriaManager(splitContainer4.Panel1, transactionHistoryListingSearchCriteriaBindingSource, "INV_History");
            // Added to components so the Dispose override disposes the manager along with the
            // control.
            components.Add(searchCriteriaManager);
            searchCriteriaManager.SearchTriggered += new SearchCriteriaManager.SearchTriggeredEventHandler(searchCriteriaManager_SearchTriggered);
            initialSplitterDistance = ctrlFilterListingSplitPanel.SplitterDistance;

            // Only Transaction Type and Item go in here; they are added as visible rows only when
            // no saved criteria can be loaded.
            List<CriteriaDefinition> defaultCriteriaDefinitions = new List<CriteriaDefinition>();

            // Subscribed before any criteria exist, so every later height change moves the
            // splitter.
            searchCriteriaManager.UpdateSearchCriteriaSpace.AddHandler(searchCriteriaManager_UpdateSearchCriteriaSpace);

			CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti batchTypeCriteria =
				new CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti(EnumInventoryBatchType.List, "BatchTypeList");
			CriteriaDefinition tmpCriteriaDefinition = new CriteriaDefinition((int) EnumSearchCriteriaType.InventoryHistory_BatchType, "Transaction Type");
			tmpCriteriaDefinition.SetSearchCriteria(batchTypeCriteria);
			searchCriteriaManager.AllSearchCriteria.Add(tmpCriteriaDefinition);
			defaultCriteriaDefinitions.Add(tmpCriteriaDefinition);

			CriteriaDefinition.CreateSearchCriteriaStandardDateRange datetimeCriteria =
				new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("BatchDateRange");
			tmpCriteriaDefinition = new CriteriaDefinition((int) EnumSearchCriteriaType.InventoryHistory_Date, "Date");
			tmpCriteriaDefinition.SetSearchCriteria(datetimeCriteria);
			searchCriteriaManager.AllSearchCriteria.Add(tmpCriteriaDefinition);

			CriteriaDefinition.CreateSearchCriteriaStandardProduct productCriteria =
				new CriteriaDefinition.CreateSearchCriteriaStandardProduct("ProdId");
			DlgSearchProduct_SearchCriteria productCriteriaDialogProperties = new DlgSearchProduct_SearchCriteria();
			// The item criterion is fixed to stocked products, and its item-type choice is
			// disabled.
			productCriteriaDialogProperties.ItemType = (int)EnumItemTypeForFilters.Enums.StockedProduct;
			productCriteriaDialogProperties.EnableItemType = false;
			productCriteria.SetProductFilter(productCriteriaDialogProperties);
			tmpCriteriaDefinition = new CriteriaDefinition((int) EnumSearchCriteriaType.InventoryHistory_Item, "Item");
			tmpCriteriaDefinition.SetSearchCriteria(productCriteria);
			searchCriteriaManager.AllSearchCriteria.Add(tmpCriteriaDefinition);
			defaultCriteriaDefinitions.Add(tmpCriteriaDefinition);
			
			CriteriaDefinition.CreateSearchCriteriaStandardLocation fromlocationCriteria =
				new CriteriaDefinition.CreateSearchCriteriaStandardLocation("FromLocationId", "ProdId");
			CriteriaDefinition fromsearchCriteriaDefinition =
				new CriteriaDefinition((int)EnumSearchCriteriaType.InventoryHistory_FromLocation, "From Location");
			fromsearchCriteriaDefinition.SetSearchCriteria(fromlocationCriteria);
			searchCriteriaManager.AllSearchCriteria.Add(fromsearchCriteriaDefinition);
			
			CriteriaDefinition.CreateSearchCriteriaStandardLocation locationCriteria =
				new CriteriaDefinition.CreateSearchCriteriaStandardLocation("ToLocationId", "ProdId");
            CriteriaDefinition searchCriteriaDefinition =
				new CriteriaDefinition((int)EnumSearchCriteriaType.InventoryHistory_ToLocation, "To Location");
			searchCriteriaDefinition.SetSearchCriteria(locationCriteria);
            searchCriteriaManager.AllSearchCriteria.Add(searchCriteriaDefinition);
            
            CriteriaDefinition.CreateSearchCriteriaStandardSublocation fromsubLocationCriteria =
				new CriteriaDefinition.CreateSearchCriteriaStandardSublocation("FromSublocation");
            // Each sublocation criterion reads its location from the matching location property,
            // so From Sublocation follows From Location and To Sublocation follows To Location.
            fromsubLocationCriteria.LocationSourcePropertyName = "FromLocationId";
			CriteriaDefinition fromsubsearchCriteriaDefinition =
				new CriteriaDefinitionSublocation((int)EnumSearchCriteriaType.InventoryHistory_FromSublocation, "From Sublocation");
			fromsubsearchCriteriaDefinition.SetSearchCriteria(fromsubLocationCriteria);
			searchCriteriaManager.AllSearchCriteria.Add(fromsubsearchCriteriaDefinition);

			CriteriaDefinition.CreateSearchCriteriaStandardSublocation subLocationCriteria =
				new CriteriaDefinition.CreateSearchCriteriaStandardSublocation("ToSublocation");
            subLocationCriteria.LocationSourcePropertyName = "ToLocationId";
			CriteriaDefinition subsearchCriteriaDefinition =
				new CriteriaDefinitionSublocation((int)EnumSearchCriteriaType.InventoryHistory_Sublocation, "To Sublocation");
			subsearchCriteriaDefinition.SetSearchCriteria(subLocationCriteria);
            searchCriteriaManager.AllSearchCriteria.Add(subsearchCriteriaDefinition);

			// Called once all six definitions are added and before loading, so saved criteria can
			// match any of them.
			searchCriteriaManager.RefreshAvailableSearchCriteria();
			
			// A false result means nothing saved was loaded; the two defaults are then added in
			// order, Transaction Type first.
			if (!searchCriteriaManager.LoadSearchCriteria())
			{
				foreach (CriteriaDefinition criteriaDefinition in defaultCriteriaDefinitions)
                {
                    searchCriteriaManager.AddCriteriaInstance(criteriaDefinition);
				}            
				
			}
			
		}
		void searchCriteriaManager_SearchTriggered(SearchCriteriaManager sender)
        {
            // Runs the search on the UI thread, since Push reads the criteria controls, and always
            // counts it as user-triggered.
            ApplySimpleSearchFilter(true);
        }
        void searchCriteriaManager_UpdateSearchCriteriaSpace(object sender, SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs args)
        {
            // For example, the base distance of 49 plus criteria rows 50 pixels high gives a
            // splitter distance of 99.
            ctrlFilterListingSplitPanel.SplitterDistance = initialSplitterDistance + args.TotalHeight;
        }
        
        private void lnkAddSearchCriteria_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Index 0 is the Transaction Type definition, the first of the six added in
            // InitSearchCriteriaManager.
            searchCriteriaManager.AddCriteriaInstance(searchCriteriaManager.AllSearchCriteria[0]);
		}
        #endregion
	}
}
