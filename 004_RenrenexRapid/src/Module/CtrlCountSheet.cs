/*
 * Runs the count-sheet screen: a searchable listing on the left of a split panel and a detail form
 * for one count sheet on the right. Criteria editors built in InitSearchCriteriaManager are bound
 * to one shared search criteria object. ApplySimpleSearchFilter pushes the editors' values into
 * that object, builds a new listing criteria from it and asks the base class to reload the list.
 * ShowRecord and NewRecord are passed on to the detail form, and then the listing's selected row
 * is moved to the id the form shows. Background refresh requests are moved back onto the UI thread
 * before any search runs.
 */
using System;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using log4net;
using System.Threading;

namespace Renrenex.Rapid.Module
{
    public class CtrlCountSheet : BasePagedListingControl<CountSheetListingList, CountSheetListingObject, CountSheetListingCriteria>
    {
        // I: Basic
        protected override System.Windows.Forms.SplitContainer CtrlMainSplitPanel { get { return ctrlMainSplitPanel; } }
        public override RenrenexDataGridViewWithCachedListing<CountSheetListingObject> CtrlCachedListingTable { get { return this.ctrlListingTable; } }
        protected override bool HasDetailPanel { get { return true; } }

        #region " Searching "
        private bool _TrySyncSelectionWithDetails;
        /// <summary>
        /// Kept so UpdateSearchStatus can add a Status criterion row when the user has removed it.
        /// </summary>
        private CriteriaDefinition statusCriteriaDefinition;
        private SearchCriteriaManager searchCriteriaManager = null;
        /// <summary>
        /// The designer's height of the criteria area (49) before any criterion rows exist; the
        /// layout handler adds the rows' total height to it.
        /// </summary>
        private int initialSplitterDistance;

        /// <summary>
        /// Replaced by a new object on every search and handed to the base class through
        /// ListingSearchCriteria.
        /// </summary>
        CountSheetListingCriteria listingSearchCriteria = new CountSheetListingCriteria();
        /// <summary>
        /// The one instance the criteria editors write into and read from, through the binding
        /// source set in the constructor.
        /// </summary>
        CountSheetListingSearchCriteria searchCriteria = new CountSheetListingSearchCriteria();

        public override CountSheetListingCriteria ListingSearchCriteria { get { return this.listingSearchCriteria; } }
        private static readonly ILog log =
            LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region " Construction & Setup Methods "
        /// <summary>
        /// The order matters: controls must exist before the language and criteria setup touch
        /// them, and the manager must exist before the SizeChanged handler can call it. Layout is
        /// suspended so all these changes lay out once.
        /// </summary>
        public CtrlCountSheet()
        {
            this.SuspendLayout();

            InitializeComponent();
            UILanguage.RegisterAndUpdateAll(this);

            RegisterLeftRightBttn(bttnLeftRight);
            InitSearchCriteriaManager();

            oldSearchPanelWidth = ctrlSearchPanel.Width;
            this.InitDetailsPanelUI();

            // Replaces the designer's type-only DataSource with this control's own instance, so
            // bound editors read and write searchCriteria.
            this.countSheetListingSearchCriteriaBindingSource.DataSource = this.searchCriteria;

            this.ctrlListingTable.ClearSelection();

            // Subscribed only after InitSearchCriteriaManager, because the handler dereferences
            // searchCriteriaManager.
            ctrlSearchPanel.SizeChanged += ctrlSearchPanel_SizeChanged;
            ColumnSettingsManager.InitAdvancedColumnSettingsManager(this.CtrlListingTable, "INV_CountSheetListing_Partial", "INV_CountSheetListing_Full", null, ColorScheme.InventoryBackground);

            this.ResumeLayout(false);
        }

        void ctrlSearchPanel_SizeChanged(object sender, EventArgs e)
        {
            searchCriteriaManager.UpdateLayoutWidth();
        }

        protected override void OnLoad(EventArgs e)
        {
            this.SuspendLayout();

            base.OnLoad(e);
            this.ResumeLayout(false);
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            ctrlCountSheetForm.SetFormVisible(this.Visible);
        }

        public bool TrySyncSelectionWithDetails { get { return _TrySyncSelectionWithDetails; } set { _TrySyncSelectionWithDetails = value; } }
        private void DisposeCleanup()
        {
        }
        #endregion

        #region " List-Specific Properties & ExternalMethods "
        protected override SortOrder DefaultSortOrder { get { return SortOrder.Descending; } }
        protected override string DefaultSortPropertyName { get { return "CountSheetNumber"; } }
        protected override string ListingObjectNameSingular { get { return "Count Sheet"; } }
        protected override string ListingObjectNamePlural { get { return "Count Sheets"; } }

        #region " Line Selection "
        public override void SynchListingSelectionWithDetails()
        {
            // When there is no detail form, or its current id is not an int, null is passed
            // instead of an id.
            this.ctrlListingTable.SelectAndScrollToLine(ctrlCountSheetForm != null ? ctrlCountSheetForm.CurrentShowingId as int? : null);
        }
        #endregion
        #endregion

        /// <summary>
        /// Sets the given statuses on every criterion row for OrderStatusList. If there is no such
        /// row, one is added from statusCriteriaDefinition. If AddCriteriaInstance returns null,
        /// the statuses are not applied, but the search still runs as user-triggered.
        /// </summary>
        public void UpdateSearchStatus(System.Collections.Generic.List<int> status)
        {
            bool containsStatus = false;
            foreach (SearchCriteriaManager.CriteriaInstance ci in searchCriteriaManager.CurrentSearchCriteria)
            {
                if (ci.Definition.PropertyName == "OrderStatusList")
                {
                    containsStatus = true;
                    if (ci.ValueControl is CtrlDropdownEnumDisplay)
                        ((CtrlDropdownEnumDisplay)ci.ValueControl).SelectedValues = status;
                }
            }
            if (!containsStatus)
            {
                SearchCriteriaManager.CriteriaInstance ci = searchCriteriaManager.AddCriteriaInstance(this.statusCriteriaDefinition);
                if (ci != null && ci.ValueControl is CtrlDropdownEnumDisplay)
                    ((CtrlDropdownEnumDisplay)ci.ValueControl).SelectedValues = status;
            }
            ApplySimpleSearchFilter(true);
        }

        /// <summary>
        /// Takes object so it fits the WaitCallback used when the search is posted from the
        /// manager's event.
        /// </summary>
        private void ApplySimpleSearchFilterCallback(object userTriggered)
        {
            ApplySimpleSearchFilter((bool)userTriggered);
        }

        /// <summary>
        /// Push must come first so the new listing criteria copies the editors' current values; the
        /// flag is passed on to RefreshWholeList.
        /// </summary>
        private void ApplySimpleSearchFilter(bool userTriggered)
        {
            searchCriteriaManager.Push(searchCriteria);
            listingSearchCriteria = new CountSheetListingCriteria(searchCriteria);
            this.RefreshWholeList(userTriggered);
        }

        /// <summary>
        /// Works the other way from ApplySimpleSearchFilter: it copies searchCriteria back into the
        /// editors.
        /// </summary>
        protected override void DoRefreshUIFromSearch()
        {
            searchCriteriaManager.Pull(searchCriteria);
        }

        private void bttnSearch_Click(object sender, EventArgs e)
        {
            ApplySimpleSearchFilter(true);
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_CountSheet, UsageTracker.Action.Search);
        }

        /// <summary>
        /// A right-button press clears all criteria editors without running a search.
        /// </summary>
        private void bttnSearch_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Right && searchCriteriaManager != null)
                searchCriteriaManager.ResetAllSearchCriteria();
        }

        #region " Methods "

        /// <summary>
        /// ParentListing gives the detail form a reference back to this listing.
        /// </summary>
        private void InitDetailsPanelUI()
        {
            this.ctrlCountSheetForm.ParentListing = this;
            this.ctrlCountSheetForm.Dock = System.Windows.Forms.DockStyle.Fill;

            this.ctrlMainSplitPanel.Panel2.Controls.Add(this.ctrlCountSheetForm);
        }
        #endregion

        #region " Event Handlers "
        private void ctrlListingTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.ChangedSelectedRecordFromTableSelection();
        }

        /// <summary>
        /// Runs on key release, so the grid has already moved its selection when the detail form is
        /// updated.
        /// </summary>
        private void ctrlListingTable_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                this.ChangedSelectedRecordFromTableSelection();
            }
        }

        #endregion

        public override NavigationResult ShowRecord(int id)
        {
            return ShowRecord(id, false);
        }
        public override NavigationResult ShowRecord(int id, bool updateUIBackForwardButton)
        {
            return ShowRecord(id, false, updateUIBackForwardButton);
        }
        /// <summary>
        /// After the form shows the record, the listing row is re-selected from the form's current
        /// id and focus goes back to the table.
        /// </summary>
        public override NavigationResult ShowRecord(int id, bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
        {
            NavigationResult result = this.ctrlCountSheetForm.ShowRecord(id, preAuthorizeNavigateAway, updateUIBackForwardButton);
            this.SynchListingSelectionWithDetails();

            this.ActiveControl = this.ctrlListingTable;

            return result;
        }
        /// <summary>
        /// Uses the form's parameterless NewRecord, unlike the NewRecord overloads below.
        /// </summary>
        public NavigationResult ShowEmptyRecord()
        {
            NavigationResult result = this.ctrlCountSheetForm.NewRecord();
            this.SynchListingSelectionWithDetails();
            return result;
        }
        public override NavigationResult NewRecord()
        {
            return NewRecord(false);
        }
        public override NavigationResult NewRecord(bool updateUIBackForwardButton)
        {
            return NewRecord(false, updateUIBackForwardButton);
        }
        public override NavigationResult NewRecord(bool preAuthorizeNavigateAway, bool updateUIBackForwardButton)
        {
            NavigationResult result = this.ctrlCountSheetForm.NewRecord(preAuthorizeNavigateAway, updateUIBackForwardButton);
            this.SynchListingSelectionWithDetails();

            return result;
        }
        /// <summary>
        /// Only queues the work; the queued call moves itself back to the UI thread before it
        /// touches any control.
        /// </summary>
        public override void RefreshCacheAndListingAsync()
        {
            ThreadPool.QueueUserWorkItem(new WaitCallback(RefreshCacheAndListing));
        }

        private void RefreshCacheAndListing(object state)
        {
            RefreshCacheAndListing();
        }

        private delegate void RefreshCacheAndListing_Callback();//used for Refresh UI sync

        /// <summary>
        /// Checked first because BeginInvoke needs a window handle. On a worker thread,
        /// InvokeRequired is true, so the method posts itself to the UI thread and returns. The
        /// second run does the search there under TimedLock on this, marked as not user-triggered.
        /// </summary>
        private void RefreshCacheAndListing()
        {
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                RefreshCacheAndListing_Callback SyncInvoke =
                    new RefreshCacheAndListing_Callback(RefreshCacheAndListing);
                this.BeginInvoke(SyncInvoke, new object[] { });
                return;
            }

            using (TimedLock.Lock(this))
            {
                ApplySimpleSearchFilter(false);
            }

        }

        /// <summary>
        /// With a handler attached, DataGridView shows no default error dialog; the cell position
        /// is logged as a warning and the exception details at debug level.
        /// </summary>
        private void ctrlListingTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            log.Warn("DataGridView DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("DataGridView DataError End   -------------");
        }

        #region "SearchCriteriaManagement"
        /// <summary>
        /// The decision rests entirely with the detail form.
        /// </summary>
        public override bool AllowNavigateAway()
        {
            return ctrlCountSheetForm.AllowNavigateAway();
        }

        /// <summary>
        /// The manager places its editors in splitContainer4.Panel1 and is added to components, so
        /// it is disposed with this control. Five definitions are registered with ids 1, 2, 3, 5
        /// and 7. Only Sheet # and Status go into the default set, which is added only when
        /// LoadSearchCriteria returns false.
        /// </summary>
        public void InitSearchCriteriaManager()
        {
            this.searchCriteriaManager = new SearchCriteriaManager(this.splitContainer4.Panel1, countSheetListingSearchCriteriaBindingSource, "INV_CountSheet");
            this.components.Add(this.searchCriteriaManager);
            searchCriteriaManager.SearchTriggered += new global::Renrenex.Rapid.Base.SearchCriteriaManager.SearchTriggeredEventHandler(searchCriteriaManager_SearchTriggered);
            // Read before any criterion row is added, so it stays the base height.
            initialSplitterDistance = this.ctrlFilterListingSplitPanel.SplitterDistance;

            System.Collections.Generic.List<CriteriaDefinition> defaultCriteriaDefinition = new System.Collections.Generic.List<CriteriaDefinition>();

            searchCriteriaManager.UpdateSearchCriteriaSpace.AddHandler(searchCriteriaManager_UpdateSearchCriteriaSpace);

            CriteriaDefinition cd;
            cd = new CriteriaDefinition(1, "Sheet #");
            cd.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("CountSheetNumber"));
            searchCriteriaManager.AllSearchCriteria.Add(cd);
            defaultCriteriaDefinition.Add(cd);

            CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti searchCreator = new CriteriaDefinition.CreateSearchCriteriaStandardEnumMulti(EnumCountSheetStatus.List, "OrderStatusList");
            cd = new CriteriaDefinition(2, "Status");
            cd.SetSearchCriteria(searchCreator);
            statusCriteriaDefinition = cd;
            searchCriteriaManager.AllSearchCriteria.Add(cd);
            defaultCriteriaDefinition.Add(cd);


            cd = new CriteriaDefinition(3, "Started Date");
            cd.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("StartedDateRange"));
            searchCriteriaManager.AllSearchCriteria.Add(cd);

            cd = new CriteriaDefinition(5, "Completed Date");
            cd.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardDateRange("CompletedDateRange"));
            searchCriteriaManager.AllSearchCriteria.Add(cd);


            cd = new CriteriaDefinition(7, "Counted By");
            cd.SetSearchCriteria(new CriteriaDefinition.CreateSearchCriteriaStandardText("CountedBy"));
            searchCriteriaManager.AllSearchCriteria.Add(cd);

            // Called after all definitions are in AllSearchCriteria.
            searchCriteriaManager.RefreshAvailableSearchCriteria();

            //If we can't load from settings, we add the default. 
            if(!searchCriteriaManager.LoadSearchCriteria())
            {
                foreach (CriteriaDefinition cd1 in defaultCriteriaDefinition)
                {
                    searchCriteriaManager.AddCriteriaInstance(cd1);
                }
            }
        }

        /// <summary>
        /// BeginInvoke queues the search on the message loop, so it runs after the manager's event
        /// has returned.
        /// </summary>
        void searchCriteriaManager_SearchTriggered(SearchCriteriaManager sender)
        {
            // Boxes true as the queued call's argument; ApplySimpleSearchFilterCallback casts it straight
            // back to bool, so any other argument type throws there.
            this.BeginInvoke(new WaitCallback(this.ApplySimpleSearchFilterCallback), new object[] { true });
        }

        void searchCriteriaManager_UpdateSearchCriteriaSpace(object sender, SearchCriteriaManager.UpdateSearchCriteriaSpaceEventArgs args)
        {
            // For example, with a base of 49 and rows totalling 75 pixels, the splitter moves to
            // 124.
            this.ctrlFilterListingSplitPanel.SplitterDistance = initialSplitterDistance + args.TotalHeight;
        }



        #endregion

        private void lnkAddSearchCriteria_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Always adds the first definition registered, Sheet #, and the user can then change
            // it.
            searchCriteriaManager.AddCriteriaInstance(searchCriteriaManager.AllSearchCriteria[0]);
        }

        #region " Component Designer generated code "

        private System.ComponentModel.IContainer components;
        private CtrlStyledSplitContainer ctrlMainSplitPanel;
        private CtrlStyledSplitContainer ctrlFilterListingSplitPanel;
        private RenrenexDataGridViewWithCachedListing<CountSheetListingObject> ctrlListingTable;
        private TooltipBase visualTipProvider1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private CtrlStyledSplitContainer searchSplitContainer;
        private System.Windows.Forms.Label label5;
        private CtrlCustomPanel ctrlSearchPanel;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private CtrlStyledButton bttnSearch;
        private System.Windows.Forms.BindingSource countSheetListingSearchCriteriaBindingSource;
        private CtrlCountSheetForm ctrlCountSheetForm;
        private System.Windows.Forms.PictureBox bttnLeftRight;

        /// <summary>
        /// components holds the criteria manager, the binding source and the tooltip provider, so
        /// all three are disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DisposeCleanup();
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the main split gives the left 250 pixels to the Search header and
        /// criteria panel above the listing table, and the right side holds the detail form. Of the
        /// five columns, only Sheet # and Status start visible. The Refresh button is wired to
        /// bttnSearch_Click and bttnSearch_MouseDown.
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
            this.ctrlMainSplitPanel = new CtrlStyledSplitContainer();
            this.ctrlFilterListingSplitPanel = new CtrlStyledSplitContainer();
            this.searchSplitContainer = new CtrlStyledSplitContainer();
            this.bttnLeftRight = new System.Windows.Forms.PictureBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlSearchPanel = new CtrlCustomPanel();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.bttnSearch = new CtrlStyledButton();
            this.ctrlListingTable = new RenrenexDataGridViewWithCachedListing<CountSheetListingObject>();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ctrlCountSheetForm = new CtrlCountSheetForm();
            this.visualTipProvider1 = new TooltipBase(this.components);
            this.countSheetListingSearchCriteriaBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlMainSplitPanel.Panel1.SuspendLayout();
            this.ctrlMainSplitPanel.Panel2.SuspendLayout();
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
            ((System.ComponentModel.ISupportInitialize)(this.countSheetListingSearchCriteriaBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlMainSplitPanel
            // 
            this.ctrlMainSplitPanel.BackColor = System.Drawing.Color.DarkGray;
            this.ctrlMainSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainSplitPanel.Name = "ctrlMainSplitPanel";
            this.ctrlMainSplitPanel.Panel1.BackColor = System.Drawing.Color.FromArgb(184, 228, 255);
            this.ctrlMainSplitPanel.Panel1.Controls.Add(this.ctrlFilterListingSplitPanel);
            this.ctrlMainSplitPanel.Panel1.Padding = new System.Windows.Forms.Padding(7, 2, 5, 7);
            this.visualTipProvider1.SetVisualTip(this.ctrlMainSplitPanel.Panel1, visualTip1);
            this.ctrlMainSplitPanel.Panel1MinSize = 250;
            this.ctrlMainSplitPanel.Panel2.AutoScroll = true;
            this.ctrlMainSplitPanel.Panel2.AutoScrollMinSize = new System.Drawing.Size(649, 563);
            this.ctrlMainSplitPanel.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlMainSplitPanel.Panel2.Controls.Add(this.ctrlCountSheetForm);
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
            this.ctrlFilterListingSplitPanel.Panel1.Controls.Add(this.searchSplitContainer);
            this.visualTipProvider1.SetVisualTip(this.ctrlFilterListingSplitPanel.Panel1, visualTip4);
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
            this.searchSplitContainer.Panel1.Controls.Add(this.bttnLeftRight);
            this.searchSplitContainer.Panel1.Controls.Add(this.label5);
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel1, visualTip7);
            this.searchSplitContainer.Panel1MinSize = 23;
            this.searchSplitContainer.Panel2.Controls.Add(this.ctrlSearchPanel);
            this.searchSplitContainer.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 2, 0);
            this.visualTipProvider1.SetVisualTip(this.searchSplitContainer.Panel2, visualTip8);
            this.searchSplitContainer.Size = new System.Drawing.Size(238, 49);
            this.searchSplitContainer.SplitterDistance = 23;
            this.searchSplitContainer.SplitterWidth = 1;
            this.searchSplitContainer.TabIndex = 1;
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
            this.label5.ForeColor = System.Drawing.Color.FromArgb(21, 177, 255);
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
            this.ctrlSearchPanel.BorderColor = System.Drawing.Color.FromArgb(248, 248, 248);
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
            this.visualTipProvider1.SetVisualTip(this.splitContainer4.Panel1, visualTip13);
            this.splitContainer4.Panel1MinSize = 0;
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
            this.bttnSearch.BackColor = System.Drawing.Color.WhiteSmoke;
            this.bttnSearch.BorderColor = System.Drawing.Color.FromArgb(210, 210, 210);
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
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(204, 238, 255);
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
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
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6});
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
            this.ctrlListingTable.ColumnSettingsTableName = "INV_CountSheetListing";
            this.ctrlListingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlListingTable.ShowGridBorder = false;
            this.ctrlListingTable.Size = new System.Drawing.Size(236, 571);
            this.ctrlListingTable.StandardTab = true;
            this.ctrlListingTable.TabIndex = 15;
            this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip17);
            this.ctrlListingTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctrlListingTable_CellMouseClick);
            this.ctrlListingTable.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.base_ctrlListingTable_CellMouseDoubleClick);
            this.ctrlListingTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlListingTable_DataError);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "CountSheetNumber";
            this.dataGridViewTextBoxColumn1.FillWeight = 80F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Sheet #";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn2.DataPropertyName = "StatusName";
            this.dataGridViewTextBoxColumn2.HeaderText = "Status";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn4.DataPropertyName = "StartedDate";
            this.dataGridViewTextBoxColumn4.HeaderText = "Started Date";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Visible = false;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn5.DataPropertyName = "CompletedDate";
            this.dataGridViewTextBoxColumn5.HeaderText = "Completed Date";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Visible = false;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.dataGridViewTextBoxColumn6.DataPropertyName = "CountedBy";
            this.dataGridViewTextBoxColumn6.HeaderText = "Counted By";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Visible = false;
            // 
            // ctrlCountSheetForm
            // 
            this.ctrlCountSheetForm.BackColor = System.Drawing.Color.Transparent;
            this.ctrlCountSheetForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCountSheetForm.EnableTableCountedQtyColumn = true;
            this.ctrlCountSheetForm.ErrorsCleared = true;
            this.ctrlCountSheetForm.Location = new System.Drawing.Point(5, 2);
            this.ctrlCountSheetForm.Name = "ctrlCountSheetForm";
            this.ctrlCountSheetForm.ParentListing = null;
            this.ctrlCountSheetForm.Size = new System.Drawing.Size(751, 625);
            this.ctrlCountSheetForm.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlCountSheetForm, visualTip18);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(204, 238, 255);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(141, 217, 255);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(21, 177, 255);
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Fading;
            // 
            // countSheetListingSearchCriteriaBindingSource
            // 
            this.countSheetListingSearchCriteriaBindingSource.DataSource = typeof(CountSheetListingSearchCriteria);
            // 
            // CtrlCountSheet
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ctrlMainSplitPanel);
            this.Name = "CtrlCountSheet";
            this.Size = new System.Drawing.Size(1014, 632);
            this.visualTipProvider1.SetVisualTip(this, visualTip19);
            this.ctrlMainSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlMainSplitPanel.Panel2.ResumeLayout(false);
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
            ((System.ComponentModel.ISupportInitialize)(this.countSheetListingSearchCriteriaBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }//end class
}
