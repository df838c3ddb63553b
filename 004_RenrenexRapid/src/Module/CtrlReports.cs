/*
 * Builds a reports screen with two sides. The left column has four group headings, and only one of
 * them is expanded at a time. The right pane previews the report link that was last hovered. The
 * constructor creates one link label per report in each group panel, sizes each panel from its
 * link count and adds edition suffix labels. OpenGroup then shows one panel and restacks the
 * headings around it. Hovering a report link calls ShowSample through a per-link
 * ReportEventHandlers object, and clicking it asks the root window to open that report. The
 * saved-reports list is fetched on a worker thread, and the ActiveListingThread token, guarded by
 * listingLock, lets only the latest fetch reach the UI through BeginInvoke.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using System.ComponentModel;
using System.Threading;
using System.Drawing;
using log4net;

namespace Renrenex.Rapid.Module
{
    public class CtrlReports : Renrenex.Rapid.Base.BaseUserControl, ISecuredControl, IAllowNavigateAway, Renrenex.Rapid.Base.IControlByEdition
    {
        #region Fields
        /// <summary>
        /// Shared by the nested ListingDataThread, which logs fetch failures through it.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger
            (System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Gray given to a report link when another link becomes the one previewed; it matches the
        /// colour each link gets when it is created.
        /// </summary>
        public static System.Drawing.Color LinkColorInactive = Color.FromArgb(120, 120, 120);
        /// <summary>
        /// Colour of the report link whose sample is currently shown in the right pane.
        /// </summary>
        public static System.Drawing.Color LinkColorActive = Color.FromArgb(144, 87, 255);

        /// <summary>
        /// Vertical pitch of the report links, used both for each link's height and for spacing
        /// links in their panel.
        /// </summary>
        private const int LinkHeight = 30;
        /// <summary>
        /// Space above the first link in a group panel; OpenGroup also uses it as the gap between
        /// the My Reports heading and the saved-reports list.
        /// </summary>
        private const int LinkTopOffset = 15;
        /// <summary>
        /// Report links keyed by report, rebuilt on every InitReportLinks call; OpenGroup looks
        /// links up here to highlight the first report of a group, and ResizeReportLinks and the
        /// security refresh iterate it.
        /// </summary>
        Dictionary<EnumReports.Enum, CtrlLinkLabel> CurrentLabels = new Dictionary<EnumReports.Enum, CtrlLinkLabel>();
        /// <summary>
        /// Edition suffix labels keyed by report; a report is present only when its edition needs a
        /// suffix, so a missing key means no suffix.
        /// </summary>
        Dictionary<EnumReports.Enum, Label> CurrentEditionSuffices = new Dictionary<EnumReports.Enum, Label>();
        /// <summary>
        /// The report link currently highlighted by ShowSample, so that the next call can return it
        /// to the inactive colour.
        /// </summary>
        CtrlLinkLabel activeLink = null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ContextMenuStrip ctrlListingContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem columnsShownToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private Renrenex.Rapid.Base.CtrlSavedReportSettingsList ctrlSavedReportSettingsList1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlPurchasingPanel;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlSalesPanel;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlInventoryPanel;
        private Renrenex.Rapid.Base.CtrlLinkLabel ctrlInventoryReportsLink;
        private Renrenex.Rapid.Base.CtrlLinkLabel ctrlPurchasingReportsLink;
        private Renrenex.Rapid.Base.CtrlLinkLabel ctrlSalesReportsLink;
        private Renrenex.Rapid.Base.CtrlLinkLabel ctrlMyReportsLink;
        private System.Windows.Forms.Label ctrlReportDesc;
        private System.Windows.Forms.Label ctrlReportTitle;
        private Renrenex.Rapid.Base.CtrlStyledPictureBox ctrlSampleReport;
        #endregion

        /// <summary>
        /// Order matters here. The designer controls must exist before the links are built inside
        /// their panels, and the links must exist before the security refresh can enable or disable
        /// them.
        /// </summary>
        public CtrlReports()
        {
            SuspendLayout();
            InitializeComponent();
            
            // Hides all three group panels and the saved list so that nothing shows before
            // OpenGroup picks a group in OnLoad.
            this.InitModuleReportsLink();
            // Gives the saved-reports list a back reference to this control.
            ctrlSavedReportSettingsList1.ParentCtrlReport = this;
            this.InitReportLinks();

            SecurityManager.Instance.RegisterSecuredControls(this);
            // Applies the current user's rights to the freshly built links right away, instead of
            // waiting for the security manager to push a change.
            RefreshUIFromSecurityRights();

            ResumeLayout(false);
        }

        /// <summary>
        /// Subscribes to saved-report changes, then opens My Reports when the current user has
        /// saved reports and Sales otherwise.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            SuspendLayout();
            base.OnLoad(e);

            // Both a refresh and a deletion of saved reports trigger a full reload of the list.
            SavedReportSettings.RefreshReports.AddHandler(ctrlSavedReportSettingsList1_RefreshReports);
            SavedReportSettings.ReportDeleted.AddHandler(ctrlSavedReportSettingsList1_RefreshReports);

            // The criteria object is shared with RefreshWholeList, which sets these same two
            // filters before every fetch.
            this.listingSearchCriteria.IsAutoSave = false;
            this.listingSearchCriteria.LastModUserId = CurrentSession.LoggedInUserId;
            // This count query runs synchronously on the UI thread, unlike the later list fill,
            // which runs on a worker thread.
            SavedReportSettingsListingList savedReportList = SavedReportSettingsListingList.Factory.GetListAll(listingSearchCriteria);
            // Opening My Reports also starts a background fetch; by OnLoad the handle normally
            // exists, so RefreshWholeList does not bail out.
            if (savedReportList.Count > 0)
                OpenGroup(Group.MyReports);
            else
                OpenGroup(Group.Sales);

            EditionControlsManager.Instance.RegisterEditionControls(this);
            UILanguage.RegisterAndUpdateAll(this);

            ResumeLayout(false);
        }

        protected void DisposeCleanup()
        {

        }

        #region SavedReportSettings
        /// <summary>
        /// Raised when saved report settings change or are deleted; reloads the list without any
        /// status bar progress.
        /// </summary>
        private void ctrlSavedReportSettingsList1_RefreshReports(object sender, EventArgs e)
        {
            this.RefreshWholeList(false);
        }
        #endregion

        #region Security
        /// <summary>
        /// The report links are toggled, each only when its state differs from the VIEWRPT right.
        /// </summary>
        public void RefreshUIFromSecurityRights()
        {
            // Only the per-report links in CurrentLabels are affected; the four group headings and
            // the edition suffix labels keep their state.
            bool bEnabled = CurrentSession.AppPrincipal.HasAccess(Renrenex.Rapid.Base.Security.AccessRights.RPT_Reports_View);
            foreach (Control c in CurrentLabels.Values)
            {
                if (c.Enabled != bEnabled)
                {
                    // The type check limits the change to label-like controls; any other control
                    // found in the dictionary is left alone.
                    if (c is Label || c is LinkLabel)
                    {
                        c.Enabled = bEnabled;
                    }
                }
            }
        }

        /// <summary>
        /// Explicit interface member that reports the control's own disposal state.
        /// </summary>
        bool ISecuredControl.IsDisposed
        {
            get
            {
                return base.IsDisposed;
            }
        }
        #endregion

        /// <summary>
        /// Maps a report's integer value to its sample screenshot resource. Any value without a
        /// case returns null, and ShowSample then clears the picture box.
        /// </summary>
        public static Image GetImage(int v)
        {
            switch (v)
            {
                case (int)EnumReports.Enum.SalesByProductSummary:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_SalesByProductSummary;
                case (int)EnumReports.Enum.SalesByProductDetails:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_SalesByProductDetails;
                case (int)EnumReports.Enum.SalesOrderProfitReport:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_SalesOrderProfitReport;
                case (int)EnumReports.Enum.SalesOrderOperationalReport:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_SalesOrderOperationalReport;
                case (int)EnumReports.Enum.SalesOrderPaymentReport:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_SalesOrderPaymentReport;
                case (int)EnumReports.Enum.CustomerPaymentReport:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_CustomerPaymentReport;
                case (int)EnumReports.Enum.PriceList:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_PriceList;
                case (int)EnumReports.Enum.BackOrder:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_BackOrder;
                case (int)EnumReports.Enum.CustomerOrderHistory:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_CustomerOrderHistory;
                case (int)EnumReports.Enum.SalesTax:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_SalesTax;
                case (int)EnumReports.Enum.SalesRep:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_SalesRep;
                case (int)EnumReports.Enum.ProductCustomerReport:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_ProductCustomerReport;
                case (int)EnumReports.Enum.SalesOrderSummary:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_SalesOrderSummary;
                case (int)EnumReports.Enum.CustomerList:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_CustomerList;
                case (int)EnumReports.Enum.Reorder:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_Reorder;
                case (int)EnumReports.Enum.VendorProductList:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_VendorProductList;
                case (int)EnumReports.Enum.POStatus:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_POStatus;
                case (int)EnumReports.Enum.POSummary:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_POSummary;
                case (int)EnumReports.Enum.PurchasingTax:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_PurchasingTax;
                case (int)EnumReports.Enum.PODetails:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_PODetails;
                case (int)EnumReports.Enum.VendorList:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_VendorList;
                case (int)EnumReports.Enum.ProductCost:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_ProductCost;
                case (int)EnumReports.Enum.InventorySummary:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_InventorySummary;
                case (int)EnumReports.Enum.InventoryReport:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_InventoryReport;
                case (int)EnumReports.Enum.InventoryMovement:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_InventoryMovement;
                case (int)EnumReports.Enum.InventoryHistory:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_InventoryHistory;
                case (int)EnumReports.Enum.InventoryByLocation:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_InventoryByLocation;
                case (int)EnumReports.Enum.InventoryDuration:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_InventoryDuration;
                case (int)EnumReports.Enum.CountSheets:
                    return Renrenex.Rapid.Base.Properties.Resources.SampleReport_CountSheets;
                default:
                    return null;
            }
        }

        /// <summary>
        /// Rebuilds every report link from scratch, and is also called when the edition changes.
        /// Each group restarts its index at zero, so link positions are relative to their own
        /// panel. Panel height is count × 30 + 15: Sales has 13 links, giving 405; Purchasing has
        /// 7, giving 225; Inventory has 9, giving 285.
        /// </summary>
        private void InitReportLinks()
        {
            // Fresh dictionaries are needed because InitReportLink uses Add, which throws on a
            // duplicate key if a report's link already existed.
            CurrentLabels = new Dictionary<EnumReports.Enum, CtrlLinkLabel>();
            CurrentEditionSuffices = new Dictionary<EnumReports.Enum, Label>();
            int index = 0;

            #region Sales Reports
            // Removes the previous links and suffix labels from the panel before new ones are
            // added.
            this.ctrlSalesPanel.Controls.Clear();

            InitReportLink(EnumReports.Enum.SalesByProductSummary, index++);
            InitReportLink(EnumReports.Enum.SalesByProductDetails, index++);
            InitReportLink(EnumReports.Enum.SalesOrderSummary, index++);
            InitReportLink(EnumReports.Enum.SalesOrderProfitReport, index++);
            InitReportLink(EnumReports.Enum.SalesOrderOperationalReport, index++);
            InitReportLink(EnumReports.Enum.SalesTax, index++);
            InitReportLink(EnumReports.Enum.CustomerPaymentReport, index++);
            InitReportLink(EnumReports.Enum.SalesOrderPaymentReport, index++);
            InitReportLink(EnumReports.Enum.CustomerOrderHistory, index++);
            InitReportLink(EnumReports.Enum.ProductCustomerReport, index++);
            InitReportLink(EnumReports.Enum.BackOrder, index++);
            InitReportLink(EnumReports.Enum.SalesRep, index++);
            InitReportLink(EnumReports.Enum.CustomerList, index++);

            // Sizes the panel to fit its links exactly; OpenGroup stacks the next heading directly
            // under this height.
            this.ctrlSalesPanel.Height = index * LinkHeight + LinkTopOffset;
            #endregion

            #region Purchasing Reports
            index = 0;

            this.ctrlPurchasingPanel.Controls.Clear();

            InitReportLink(EnumReports.Enum.POSummary, index++);
            InitReportLink(EnumReports.Enum.PODetails, index++);
            InitReportLink(EnumReports.Enum.POStatus, index++);
            InitReportLink(EnumReports.Enum.PurchasingTax, index++);
            InitReportLink(EnumReports.Enum.ProductCost, index++);
            InitReportLink(EnumReports.Enum.VendorProductList, index++);
            InitReportLink(EnumReports.Enum.VendorList, index++);

            this.ctrlPurchasingPanel.Height = index * LinkHeight + LinkTopOffset;
            #endregion

            #region Inventory Reports
            index = 0;

            this.ctrlInventoryPanel.Controls.Clear();

            InitReportLink(EnumReports.Enum.InventorySummary, index++);
            InitReportLink(EnumReports.Enum.InventoryReport, index++);
            InitReportLink(EnumReports.Enum.InventoryByLocation, index++);
            InitReportLink(EnumReports.Enum.InventoryMovement, index++);
            InitReportLink(EnumReports.Enum.InventoryHistory, index++);
            InitReportLink(EnumReports.Enum.InventoryDuration, index++);
            InitReportLink(EnumReports.Enum.Reorder, index++);
            InitReportLink(EnumReports.Enum.PriceList, index++);
            InitReportLink(EnumReports.Enum.CountSheets, index++);

            this.ctrlInventoryPanel.Height = index * LinkHeight + LinkTopOffset;
            #endregion

            // Links are created at the full available width; this pass shrinks those that have an
            // edition suffix and moves the suffix next to the text.
            ResizeReportLinks();
        }

        /// <summary>
        /// Creates one report link at row index of its group panel. For example, index 2 gives Y =
        /// 2 × 30 + 15 = 75, and X is fixed at 10, which matches the 20 subtracted in
        /// GetCurrentReportLinkWidth. It then wires the hover and click handlers and adds an
        /// edition suffix when the current edition lacks the report.
        /// </summary>
        private void InitReportLink(EnumReports.Enum val, int index)
        {
            // The Tag holds the report value so that ResizeReportLinks can find the matching
            // suffix label.
            CtrlLinkLabel l = new CtrlLinkLabel()
            {
                AutoSize = false,
                AutoEllipsis = true,
                Size = new Size(GetCurrentReportLinkWidth(), LinkHeight),
                Font = new Font("Arial", 9.5F),
                LinkBehavior = LinkBehavior.HoverUnderline,
                Location = new Point(10, index * LinkHeight + LinkTopOffset),
                TabStop = true,
                Text = EnumReports.GetEnumDisplay(val),
                Tag = val
            };
            l.ChangeLinkColor(Color.FromArgb(120, 120, 120));

            // store it so we can access when we have to redraw
            CurrentLabels.Add(val, l);

            // add the control to the appropriate panel
            if (EnumReports.IsSalesReport(val))
            {
                // A control has a single parent, so if more than one group predicate held, the
                // last Add would decide which panel the link lands in.
                this.ctrlSalesPanel.Controls.Add(l);
            }
            if (EnumReports.IsPurchasingReport(val))
            {
                this.ctrlPurchasingPanel.Controls.Add(l);
            }
            if (EnumReports.IsInventoryReport(val))
            {
                this.ctrlInventoryPanel.Controls.Add(l);
            }

            // Each link gets its own handler object bound to its report value, so the handlers
            // need not read the sender's Tag.
            ReportEventHandlers handlers = new ReportEventHandlers(val, this);

            // add event handlers
            l.LinkClicked   -= handlers.LinkClicked;
            l.MouseEnter    -= handlers.MouseEnter;
            l.LinkClicked   += handlers.LinkClicked;
            l.MouseEnter    += handlers.MouseEnter;

            #region Edition specific formatting
            // Pro shows no suffixes, so it returns after the handlers are wired.
            if (CurrentSession.EditionCurrent == EnumEdition.Enums.Pro)
            {
                // nothing for Pro
                return;
            }
            // Lite marks premium-only reports with a Pro suffix and regular-or-premium reports
            // with a Core suffix; the checks run in that order, so a report matching both gets
            // Pro.
            if (CurrentSession.EditionCurrent == EnumEdition.Enums.Lite)
            {
                // if premium only, add 'PRO'
                // if regular or premium, add 'CORE'
                if (EnumReports.IsPremiumOnly(val))
                {
                    AddSuffixLabel(l, val, EnumEdition.Enums.Pro);
                }
                else if (EnumReports.IsRegularOrPremium(val))
                {
                    AddSuffixLabel(l, val, EnumEdition.Enums.Core);
                }
            }
            else if (CurrentSession.EditionCurrent == EnumEdition.Enums.Core)
            {
                // Core lacks only the premium-only reports, so they alone get the Pro suffix.
                if (EnumReports.IsPremiumOnly(val))
                {
                    AddSuffixLabel(l, val, EnumEdition.Enums.Pro);
                }
            }
            #endregion
        }

        /// <summary>
        /// Places a small edition tag to the right of a report link in the same group panel. At
        /// creation the link is full width, so the tag starts at the panel's right edge until
        /// ResizeReportLinks pulls it in next to the text.
        /// </summary>
        private void AddSuffixLabel(LinkLabel label, EnumReports.Enum val, EnumEdition.Enums edition)
        {
            Point newLoc = label.Location;
            newLoc.X += label.Width;
            // Drops the tag 4 pixels so that its smaller font lines up visually with the link
            // text.
            newLoc.Y += 4;
            Label l = new Label()
            {
                AutoSize = true,
                Font = new Font("Arial", 6.5F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0))),
                ForeColor = Color.FromArgb(140, 140, 140),
                Location = newLoc,
                TabStop = false,
                Text = EnumEdition.GetDisplayText(edition),
                Tag = val
            };
            if (EnumReports.IsSalesReport(val))
            {
                this.ctrlSalesPanel.Controls.Add(l);
            }
            if (EnumReports.IsPurchasingReport(val))
            {
                this.ctrlPurchasingPanel.Controls.Add(l);
            }
            if (EnumReports.IsInventoryReport(val))
            {
                this.ctrlInventoryPanel.Controls.Add(l);
            }

            // store it so we can access when we have to redraw
            CurrentEditionSuffices.Add(val, l);
        }

        /// <summary>
        /// Fills the right-hand preview with a report's title, description and sample image, and
        /// moves the highlight from the previous link to lnk. Called on hover and when OpenGroup
        /// selects a group's first report.
        /// </summary>
        internal void ShowSample(string title, string desc, Image image, CtrlLinkLabel lnk)
        {
            this.SuspendLayout();

            this.ctrlReportTitle.Text = title;
            this.ctrlReportDesc.Text = desc;
            this.ctrlSampleReport.Image = image;
            this.ctrlReportTitle.Visible = true;
            this.ctrlReportDesc.Visible = true;
            this.ctrlSampleReport.Visible = true;
            // On the first call there is no previous link, so only the new one is recoloured.
            if (activeLink != null)
                activeLink.ChangeLinkColor(LinkColorInactive);
            lnk.ChangeLinkColor(LinkColorActive);
            activeLink = lnk;

            this.ResumeLayout(false);
        }

        #region Listing
        #region ListingThreadManagement
        /// <summary>
        /// Guards activeListingThread. The getter and setter take it, and the finish and error
        /// paths hold it across a compare-and-clear.
        /// </summary>
        readonly object listingLock = new object();
        ListingDataThread activeListingThread;
        /// <summary>
        /// Identifies the single fetch whose results may still be shown. Setting a new value makes
        /// every earlier ListingDataThread drop its results; null means no fetch is pending.
        /// </summary>
        public ListingDataThread ActiveListingThread
        {
            get 
            {
                lock (listingLock)
                {
                    return activeListingThread;
                }
            }
            set
            {
                lock (listingLock)
                {
                    activeListingThread = value;
                }
            }
        }

        /// <summary>
        /// One fetch request for the saved-reports list, and also the identity token compared
        /// against ActiveListingThread.
        /// </summary>
        public class ListingDataThread
        {
            SavedReportSettingsListingCriteria criteria;
            PropertyDescriptor sortedProp; 
            ListSortDirection sortedDir;
            CtrlReports host;

            /// <summary>
            /// Carried through to the error path, which only touches the status bar when this is
            /// true.
            /// </summary>
            bool _ShowCountInStatusBar = false;
            public bool ShowCountInStatusBar 
            { 
                get
                {
                    return _ShowCountInStatusBar;
                }
                set
                {
                    _ShowCountInStatusBar = value;
                }
            }

            public ListingDataThread(SavedReportSettingsListingCriteria criteria, PropertyDescriptor sortedProp, 
                ListSortDirection sortedDir, CtrlReports host, bool showCountInStatusBar)
            {
                // Cloned so that later edits to the shared listingSearchCriteria cannot change a
                // fetch already under way.
                this.criteria = criteria.Clone();
                this.sortedProp = sortedProp;
                this.sortedDir = sortedDir;
                this.host = host;

                _ShowCountInStatusBar = showCountInStatusBar;
            }

            /// <summary>
            /// Runs on the worker thread. It checks before and after the fetch that it is still the
            /// active request, so a superseded fetch never reaches the UI.
            /// </summary>
            public void StartListingThread()
            {
                try
                {
                    // the thread is made active before it starts; if a newer one has been made active since, abort
                    if (host.ActiveListingThread != this) return;

                    // pull the list
                    SavedReportSettingsListingList list = SavedReportSettingsListingList.Factory.GetListAll(criteria);

                    // create the sorted list
                    InPlaceSortedBindingList<SavedReportSettingsListingObject> sortList =
                        new InPlaceSortedBindingList<SavedReportSettingsListingObject>(list);

                    // if a sort was desired, do it here
                    if (null != sortedProp)
                        sortList.ApplySort(sortedProp, sortedDir);

                    // if we're no longer active, abort
                    if (host.ActiveListingThread != this) return; // everything is discarded

                    // otherwise, add the results to the UI
                    host.AddRecords(this, list);
                }
                catch (Exception ex)
                {
                    // Any failure in the fetch or sort is logged and reported through the UI
                    // thread, and it does not propagate off the worker thread.
                    log.Error("Error fetching data for listing", ex);
                    host.ShowListingError(this);
                    return;
                }
            }
        }

        /// <summary>
        /// Error counterpart of AddRecords. Off the UI thread it re-posts itself with BeginInvoke;
        /// on the UI thread it ignores stale requests, ends the parent form's progress bar with an
        /// error when asked, and clears the active token.
        /// </summary>
        private void ShowListingError(ListingDataThread thread)
        {
            if (this.InvokeRequired)
            {
                ShowListingErrorCallback h = new ShowListingErrorCallback(ShowListingError);
                this.BeginInvoke(h, new object[] { thread });
            }
            else
            {
                // if there's no longer an active thread, we're done
                if (thread != this.ActiveListingThread) return;

                // update the UI
                if (ParentForm != null && thread.ShowCountInStatusBar)
                    ((IFormWithStatusBar)ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Error, @"Error loading listing");

                // The compare and clear happen together under the lock, so a newer request set in
                // between is not wiped out.
                lock (listingLock)
                {
                    if (activeListingThread == thread)
                        activeListingThread = null;
                }
            }
        }
        /// <summary>
        /// Matches ShowListingError's signature so it can be queued through BeginInvoke.
        /// </summary>
        private delegate void ShowListingErrorCallback(ListingDataThread thread);

        /// <summary>
        /// Receives a fetched list from the worker thread and hands it to the saved-reports control
        /// on the UI thread, but only if the sender is still the active request.
        /// </summary>
        private void AddRecords(ListingDataThread thread, SavedReportSettingsListingList beingAdded)
        {
            if (this.InvokeRequired)
            {
                // BeginInvoke queues the call without blocking the worker thread; it needs the
                // handle that RefreshWholeList checks for before it starts a fetch.
                AddRecordsCallback h = new AddRecordsCallback(AddRecords);
                this.BeginInvoke(h, new object[] { thread, beingAdded });
            }
            else
            {
                // if there's no longer an active thread, we're done
                if (thread != this.ActiveListingThread)
                    return;

                // update the UI
                ctrlSavedReportSettingsList1.InitUI(beingAdded);

                // Clears the token now that this request has been displayed.
                FinishListingDisplay(thread);
            }
        }
        /// <summary>
        /// Matches AddRecords' signature for the BeginInvoke re-post.
        /// </summary>
        private delegate void AddRecordsCallback(ListingDataThread thread, SavedReportSettingsListingList beingAdded);

        /// <summary>
        /// <para>Called from the UI thread.</para>
        /// </summary>
        private void FinishListingDisplay(ListingDataThread thread)
        {
            // granted, the 'thread' being passed in is the one that is doing this, as opposed to another thread spawning in the middle of this and
            // running to completion before this work is complete (or not), but we're passing it in just to make it obvious
            lock (listingLock)
            {
                // Clearing only a matching token keeps a request started after this one active.
                if (this.activeListingThread == thread)
                    this.activeListingThread = null;
            }
        }
        #endregion
        #region Fields
        /// <summary>
        /// Shared criteria for both the OnLoad count query and every background refresh; each use
        /// resets its two filters first.
        /// </summary>
        private SavedReportSettingsListingCriteria listingSearchCriteria = new SavedReportSettingsListingCriteria();
        #endregion
        #region DataFetching
        /// <summary>
        /// Starts a background reload of the saved-reports list for the logged-in user. Each call
        /// makes its own request the active one, so quick repeated calls show only the last result.
        /// </summary>
        private void RefreshWholeList(bool showCountInStatusBar)
        {
            this.listingSearchCriteria.IsAutoSave = false;
            this.listingSearchCriteria.LastModUserId = CurrentSession.LoggedInUserId;

            // Without a live handle the later BeginInvoke calls could not be made, so no thread is
            // started.
            if (IsDisposed || !IsHandleCreated) return;

            ListingDataThread t = new ListingDataThread(listingSearchCriteria, null, ListSortDirection.Ascending, this, showCountInStatusBar);
            // Set before the thread starts, because StartListingThread returns immediately unless
            // it is already the active request.
            ActiveListingThread = t;
            Thread thread = new Thread(new ThreadStart(t.StartListingThread));
            thread.Start();
        }
        #endregion

        #region Search UI
        /// <summary>
        /// Leaving the reports screen is never blocked.
        /// </summary>
        public bool AllowNavigateAway()
        {
            return true;
        }
        #endregion

        #endregion Listing

        /// <summary>
        /// Starts with every group panel and the saved list hidden.
        /// </summary>
        private void InitModuleReportsLink()
        {
            ctrlSalesPanel.Visible = false;
            ctrlPurchasingPanel.Visible = false;
            ctrlInventoryPanel.Visible = false;
            ctrlSavedReportSettingsList1.Visible = false;
        }

        #region EventHandlers
        private void ctrlSalesReportsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenGroup(Group.Sales);
        }

        private void ctrlPurchasingReportsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenGroup(Group.Purchasing);
        }

        private void ctrlInventoryReportsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenGroup(Group.Inventory);
        }

        private void ctrlMyReportsLink_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            OpenGroup(Group.MyReports);
        }

        /// <summary>
        /// The four heading groups; OpenGroup switches on this.
        /// </summary>
        private enum Group
        {
            Sales,
            Purchasing,
            Inventory,
            MyReports
        }
        /// <summary>
        /// Selects one group. Each case resets all four headings to gray, colours the chosen one,
        /// stacks the headings vertically from the Sales heading, shows only that group's panel and
        /// previews its first report. The chosen group's panel sits directly under its heading, and
        /// the next heading sits directly under the panel; the other headings are spaced by height
        /// + 21.
        /// </summary>
        private void OpenGroup(Group g)
        {
            switch (g)
            {
                case Group.Sales:
                    ctrlSalesReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlPurchasingReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlInventoryReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlMyReportsLink.ChangeLinkColor(ModuleLinkColorInactive);

                    CtrlLinkLabel ctrlSalesReportsLbl = ctrlSalesReportsLink;
                    ctrlSalesReportsLbl.ChangeLinkColor(ModuleLinkColorSelected);

                    // Worked example with the designer's Sales heading at Y 20 and height 26: the
                    // panel goes to 46 and, at height 405, pushes Purchasing to 451, Inventory to
                    // 451 + 26 + 21 = 498 and My Reports to 545.
                    ctrlSalesPanel.Location = new Point(ctrlSalesReportsLbl.Location.X, ctrlSalesReportsLink.Location.Y + ctrlSalesReportsLink.Height);
                    ctrlPurchasingReportsLink.Location = new Point(ctrlSalesReportsLbl.Location.X, ctrlSalesPanel.Location.Y + ctrlSalesPanel.Height);
                    ctrlInventoryReportsLink.Location = new Point(ctrlSalesReportsLbl.Location.X, ctrlPurchasingReportsLink.Location.Y + ctrlPurchasingReportsLink.Height + ModuleLinkSpace);
                    ctrlMyReportsLink.Location = new Point(ctrlSalesReportsLbl.Location.X, ctrlInventoryReportsLink.Location.Y + ctrlInventoryReportsLink.Height + ModuleLinkSpace);

                    ctrlSalesPanel.Visible = true;
                    ctrlPurchasingPanel.Visible = false;
                    ctrlInventoryPanel.Visible = false;
                    ctrlSavedReportSettingsList1.Visible = false;

                    // Previews the first Sales report. The indexer throws if that report has no
                    // link, which InitReportLinks prevents by always adding it.
                    ShowSample(EnumReports.GetEnumDisplay(EnumReports.Enum.SalesByProductSummary),
                        EnumReports.GetLongDescription(0),
                        GetImage(0),
                        CurrentLabels[EnumReports.Enum.SalesByProductSummary]);
                    break;
                case Group.Purchasing:
                    ctrlSalesReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlPurchasingReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlInventoryReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlMyReportsLink.ChangeLinkColor(ModuleLinkColorInactive);

                    CtrlLinkLabel ctrlPurchasingReportsLbl = ctrlPurchasingReportsLink;
                    ctrlPurchasingReportsLbl.ChangeLinkColor(ModuleLinkColorSelected);

                    // The Sales heading is never moved, so every layout is computed downward from
                    // its position.
                    ctrlPurchasingReportsLink.Location = new Point(ctrlPurchasingReportsLbl.Location.X, ctrlSalesReportsLink.Location.Y + ctrlSalesReportsLink.Height + ModuleLinkSpace);
                    ctrlPurchasingPanel.Location = new Point(ctrlPurchasingReportsLbl.Location.X, ctrlPurchasingReportsLink.Location.Y + ctrlPurchasingReportsLink.Height);
                    ctrlInventoryReportsLink.Location = new Point(ctrlPurchasingReportsLbl.Location.X, ctrlPurchasingPanel.Location.Y + ctrlPurchasingPanel.Height);
                    ctrlMyReportsLink.Location = new Point(ctrlPurchasingReportsLbl.Location.X, ctrlInventoryReportsLink.Location.Y + ctrlInventoryReportsLink.Height + ModuleLinkSpace);

                    ctrlSalesPanel.Visible = false;
                    ctrlPurchasingPanel.Visible = true;
                    ctrlInventoryPanel.Visible = false;
                    ctrlSavedReportSettingsList1.Visible = false;

                    // Unlike the Sales case, this case passes the report's enum value to both the
                    // description and image lookups.
                    ShowSample(EnumReports.GetEnumDisplay(EnumReports.Enum.POSummary),
                        EnumReports.GetLongDescription((int)EnumReports.Enum.POSummary),
                        GetImage((int)EnumReports.Enum.POSummary),
                        CurrentLabels[EnumReports.Enum.POSummary]);
                    break;
                case Group.Inventory:
                    ctrlSalesReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlPurchasingReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlInventoryReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlMyReportsLink.ChangeLinkColor(ModuleLinkColorInactive);

                    CtrlLinkLabel ctrlInventoryReportsLbl = ctrlInventoryReportsLink;
                    ctrlInventoryReportsLbl.ChangeLinkColor(ModuleLinkColorSelected);

                    ctrlPurchasingReportsLink.Location = new Point(ctrlInventoryReportsLbl.Location.X, ctrlSalesReportsLink.Location.Y + ctrlSalesReportsLink.Height + ModuleLinkSpace);
                    ctrlInventoryReportsLink.Location = new Point(ctrlInventoryReportsLbl.Location.X, ctrlPurchasingReportsLink.Location.Y + ctrlPurchasingReportsLink.Height + ModuleLinkSpace);
                    ctrlInventoryPanel.Location = new Point(ctrlInventoryReportsLbl.Location.X, ctrlInventoryReportsLink.Location.Y + ctrlInventoryReportsLink.Height);
                    // My Reports follows the inventory panel directly, without the 21-pixel gap.
                    ctrlMyReportsLink.Location = new Point(ctrlInventoryReportsLbl.Location.X, ctrlInventoryPanel.Location.Y + ctrlInventoryPanel.Height);

                    ctrlSalesPanel.Visible = false;
                    ctrlPurchasingPanel.Visible = false;
                    ctrlInventoryPanel.Visible = true;
                    ctrlSavedReportSettingsList1.Visible = false;

                    ShowSample(EnumReports.GetEnumDisplay(EnumReports.Enum.InventorySummary),
                        EnumReports.GetLongDescription((int)EnumReports.Enum.InventorySummary),
                        GetImage((int)EnumReports.Enum.InventorySummary),
                        CurrentLabels[EnumReports.Enum.InventorySummary]);
                    break;
                // Starts the background fetch first; the list is filled later through AddRecords.
                // This case makes no ShowSample call, so the previous preview and highlighted link
                // stay as they were.
                case Group.MyReports:
                    this.RefreshWholeList(false);
                    ctrlSalesReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlPurchasingReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlInventoryReportsLink.ChangeLinkColor(ModuleLinkColorInactive);
                    ctrlMyReportsLink.ChangeLinkColor(ModuleLinkColorInactive);

                    CtrlLinkLabel ctrlMyReportsLbl = ctrlMyReportsLink;
                    ctrlMyReportsLbl.ChangeLinkColor(ModuleLinkColorSelected);

                    ctrlPurchasingReportsLink.Location = new Point(ctrlMyReportsLbl.Location.X, ctrlSalesReportsLink.Location.Y + ctrlSalesReportsLink.Height + ModuleLinkSpace);
                    ctrlInventoryReportsLink.Location = new Point(ctrlMyReportsLbl.Location.X, ctrlPurchasingReportsLink.Location.Y + ctrlPurchasingReportsLink.Height + ModuleLinkSpace);
                    ctrlMyReportsLink.Location = new Point(ctrlMyReportsLbl.Location.X, ctrlInventoryReportsLink.Location.Y + ctrlInventoryReportsLink.Height + ModuleLinkSpace);
                    // With designer heights of 26 from Y 20, the headings land at 67, 114 and 161,
                    // and the list at 161 + 26 + 15 = 202.
                    ctrlSavedReportSettingsList1.Location = new Point(ctrlMyReportsLbl.Location.X, ctrlMyReportsLink.Location.Y + ctrlMyReportsLink.Height + LinkTopOffset);

                    ctrlSalesPanel.Visible = false;
                    ctrlPurchasingPanel.Visible = false;
                    ctrlInventoryPanel.Visible = false;
                    ctrlSavedReportSettingsList1.Visible = true;
                    break;
            }
        }
        #endregion

		/// <summary>
		/// Shared hover handler for all four group headings; the selected heading keeps its
		/// selected colour.
		/// </summary>
		private void ctrlSalesReportsLink_MouseEnter(object sender, EventArgs e)
		{
			CtrlLinkLabel lnk = sender as CtrlLinkLabel;
			if (lnk == null) return;

			if (lnk.LinkColor != ModuleLinkColorSelected)
				lnk.ChangeLinkColor(ModuleLinkColorHover);
		}

		/// <summary>
		/// Restores the gray colour on leave, unless the heading is the selected one.
		/// </summary>
		private void ctrlSalesReportsLink_MouseLeave(object sender, EventArgs e)
		{
			CtrlLinkLabel lnk = sender as CtrlLinkLabel;
			if (lnk == null) return;

			if (lnk.LinkColor != ModuleLinkColorSelected)
				lnk.ChangeLinkColor(ModuleLinkColorInactive);
		}

        /// <summary>
        /// Colours used only for the four group headings; report links use the static LinkColor
        /// fields instead.
        /// </summary>
        private System.Drawing.Color ModuleLinkColorInactive = System.Drawing.Color.FromArgb(140, 140, 140);
        private System.Drawing.Color ModuleLinkColorHover = System.Drawing.Color.FromArgb(165, 153, 255);
        private System.Drawing.Color ModuleLinkColorSelected = System.Drawing.Color.FromArgb(144, 87, 255);
        /// <summary>
        /// Vertical gap between a heading and the next heading whenever no panel sits between them.
        /// </summary>
        private int ModuleLinkSpace = 21;

        #region IControlByEdition
        /// <summary>
        /// Rebuilds every report link so that suffix labels match the new edition.
        /// </summary>
        public void RefreshUIFromEdition()
        {
            InitReportLinks();
        }

        bool IControlByEdition.IsDisposed
        {
            get
            {
                return base.IsDisposed;
            }
        }

        /// <summary>
        /// Returns null for reports that show no edition tag.
        /// </summary>
        private Label GetEditionSuffix(EnumReports.Enum val)
        {
            if (CurrentEditionSuffices.ContainsKey(val))
                return CurrentEditionSuffices[val];
            return null;
        }
        #endregion

        #region DynamicSizing
        /// <summary>
        /// Fits each link to the current left-pane width. A link with a suffix becomes the narrower
        /// of its text and the space left after the suffix, and the suffix then follows it; for
        /// example, 230 available, text 180 and suffix 25 give width 180 and suffix Left 190. A
        /// link without a suffix takes the full width and relies on AutoEllipsis for long text.
        /// </summary>
        private void ResizeReportLinks()
        {
            if (CurrentLabels == null) return;
            int availableWidth = GetCurrentReportLinkWidth();
            int textWidth;
            Label editionSuffix;
            foreach (CtrlLinkLabel ctrl in CurrentLabels.Values)
            {
                textWidth = TextRenderer.MeasureText(ctrl.Text, ctrl.Font).Width;
                editionSuffix = GetEditionSuffix((EnumReports.Enum)ctrl.Tag);
                if (editionSuffix != null)
                {
                    ctrl.Width = Math.Min(textWidth, availableWidth - editionSuffix.Width);
                    editionSuffix.Left = ctrl.Left + ctrl.Width;
                }
                else
                    ctrl.Width = availableWidth;
            }
        }

        /// <summary>
        /// Left-pane width minus the 10-pixel link X on each side; the designer's 250 splitter
        /// distance gives 230.
        /// </summary>
        private int GetCurrentReportLinkWidth()
        {
            return this.splitContainer1.Panel1.Width - 20;
        }

        /// <summary>
        /// Wired in InitializeComponent, so links are refitted whenever the splitter or window
        /// changes the left pane's width.
        /// </summary>
        private void splitContainer1_Panel1_Resize(object sender, EventArgs e)
        {
            this.ResizeReportLinks();
        }
        #endregion

        /// <summary>
        /// The components container owns the context menu and the tooltip provider created with it;
        /// child controls are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            DisposeCleanup();
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer layout. All three preview controls start hidden until ShowSample, each heading
        /// shares the same hover handlers, and Panel1's Resize is hooked up to refit the report
        /// links.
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
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
            this.ctrlListingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.columnsShownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlInventoryPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlPurchasingPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlMyReportsLink = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.ctrlInventoryReportsLink = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.ctrlSalesPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlPurchasingReportsLink = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.ctrlSalesReportsLink = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.ctrlReportDesc = new System.Windows.Forms.Label();
            this.ctrlReportTitle = new System.Windows.Forms.Label();
            this.ctrlSampleReport = new Renrenex.Rapid.Base.CtrlStyledPictureBox();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.ctrlSavedReportSettingsList1 = new Renrenex.Rapid.Base.CtrlSavedReportSettingsList();
            this.ctrlListingContextMenuStrip.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlSampleReport)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlListingContextMenuStrip
            // 
            this.ctrlListingContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(165, 209, 114);
            this.ctrlListingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.columnsShownToolStripMenuItem,
            this.toolStripSeparator1});
            this.ctrlListingContextMenuStrip.Name = "contextMenuStrip1";
            this.ctrlListingContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlListingContextMenuStrip.Size = new System.Drawing.Size(174, 32);
            this.visualTipProvider1.SetVisualTip(this.ctrlListingContextMenuStrip, visualTip1);
            // 
            // columnsShownToolStripMenuItem
            // 
            this.columnsShownToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.columnsShownToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.columnsShownToolStripMenuItem.Name = "columnsShownToolStripMenuItem";
            this.columnsShownToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.columnsShownToolStripMenuItem.Text = "Columns Shown";
            this.visualTipProvider1.SetVisualTip(this.columnsShownToolStripMenuItem, visualTip2);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.Gray;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(170, 6);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator1, visualTip3);
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.DarkGray;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.BackColor = System.Drawing.Color.FromArgb(217, 217, 255);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlInventoryPanel);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlPurchasingPanel);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlMyReportsLink);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlInventoryReportsLink);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlSalesPanel);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlPurchasingReportsLink);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlSalesReportsLink);
            this.splitContainer1.Panel1.Controls.Add(this.ctrlSavedReportSettingsList1);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel1, visualTip4);
            this.splitContainer1.Panel1.Resize += new System.EventHandler(this.splitContainer1_Panel1_Resize);
            this.splitContainer1.Panel1MinSize = 250;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.splitContainer1.Panel2.Controls.Add(this.ctrlReportDesc);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlReportTitle);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlSampleReport);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel2, visualTip5);
            this.splitContainer1.Size = new System.Drawing.Size(1014, 632);
            this.splitContainer1.SplitterDistance = 250;
            this.splitContainer1.SplitterWidth = 2;
            this.splitContainer1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.splitContainer1, visualTip6);
            // 
            // ctrlInventoryPanel
            // 
            this.ctrlInventoryPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlInventoryPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlInventoryPanel.Location = new System.Drawing.Point(129, 194);
            this.ctrlInventoryPanel.Name = "ctrlInventoryPanel";
            this.ctrlInventoryPanel.Size = new System.Drawing.Size(400, 356);
            this.ctrlInventoryPanel.StickyParent = null;
            this.ctrlInventoryPanel.TabIndex = 2;
            this.visualTipProvider1.SetVisualTip(this.ctrlInventoryPanel, visualTip7);
            // 
            // ctrlPurchasingPanel
            // 
            this.ctrlPurchasingPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlPurchasingPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlPurchasingPanel.Location = new System.Drawing.Point(83, 194);
            this.ctrlPurchasingPanel.Name = "ctrlPurchasingPanel";
            this.ctrlPurchasingPanel.Size = new System.Drawing.Size(400, 356);
            this.ctrlPurchasingPanel.StickyParent = null;
            this.ctrlPurchasingPanel.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlPurchasingPanel, visualTip8);
            // 
            // ctrlMyReportsLink
            // 
            this.ctrlMyReportsLink.ActiveLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlMyReportsLink.AutoSize = true;
            this.ctrlMyReportsLink.DisabledLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlMyReportsLink.Font = new System.Drawing.Font("Arial", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlMyReportsLink.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlMyReportsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlMyReportsLink.LinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlMyReportsLink.Location = new System.Drawing.Point(13, 164);
            this.ctrlMyReportsLink.Name = "ctrlMyReportsLink";
            this.ctrlMyReportsLink.Size = new System.Drawing.Size(129, 26);
            this.ctrlMyReportsLink.TabIndex = 19;
            this.ctrlMyReportsLink.TabStop = true;
            this.ctrlMyReportsLink.Text = "My Reports";
            this.ctrlMyReportsLink.VisitedLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.visualTipProvider1.SetVisualTip(this.ctrlMyReportsLink, visualTip9);
            this.ctrlMyReportsLink.MouseLeave += new System.EventHandler(this.ctrlSalesReportsLink_MouseLeave);
            this.ctrlMyReportsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlMyReportsLink_LinkClicked);
            this.ctrlMyReportsLink.MouseEnter += new System.EventHandler(this.ctrlSalesReportsLink_MouseEnter);
            // 
            // ctrlInventoryReportsLink
            // 
            this.ctrlInventoryReportsLink.ActiveLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlInventoryReportsLink.AutoSize = true;
            this.ctrlInventoryReportsLink.DisabledLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlInventoryReportsLink.Font = new System.Drawing.Font("Arial", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlInventoryReportsLink.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlInventoryReportsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlInventoryReportsLink.LinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlInventoryReportsLink.Location = new System.Drawing.Point(13, 116);
            this.ctrlInventoryReportsLink.Name = "ctrlInventoryReportsLink";
            this.ctrlInventoryReportsLink.Size = new System.Drawing.Size(191, 26);
            this.ctrlInventoryReportsLink.TabIndex = 18;
            this.ctrlInventoryReportsLink.TabStop = true;
            this.ctrlInventoryReportsLink.Text = "Inventory Reports";
            this.ctrlInventoryReportsLink.VisitedLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.visualTipProvider1.SetVisualTip(this.ctrlInventoryReportsLink, visualTip10);
            this.ctrlInventoryReportsLink.MouseLeave += new System.EventHandler(this.ctrlSalesReportsLink_MouseLeave);
            this.ctrlInventoryReportsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlInventoryReportsLink_LinkClicked);
            this.ctrlInventoryReportsLink.MouseEnter += new System.EventHandler(this.ctrlSalesReportsLink_MouseEnter);
            // 
            // ctrlSalesPanel
            // 
            this.ctrlSalesPanel.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSalesPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlSalesPanel.Location = new System.Drawing.Point(30, 194);
            this.ctrlSalesPanel.Name = "ctrlSalesPanel";
            this.ctrlSalesPanel.Size = new System.Drawing.Size(400, 356);
            this.ctrlSalesPanel.StickyParent = null;
            this.ctrlSalesPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlSalesPanel, visualTip11);
            // 
            // ctrlPurchasingReportsLink
            // 
            this.ctrlPurchasingReportsLink.ActiveLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlPurchasingReportsLink.AutoSize = true;
            this.ctrlPurchasingReportsLink.DisabledLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlPurchasingReportsLink.Font = new System.Drawing.Font("Arial", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlPurchasingReportsLink.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlPurchasingReportsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlPurchasingReportsLink.LinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlPurchasingReportsLink.Location = new System.Drawing.Point(13, 68);
            this.ctrlPurchasingReportsLink.Name = "ctrlPurchasingReportsLink";
            this.ctrlPurchasingReportsLink.Size = new System.Drawing.Size(212, 26);
            this.ctrlPurchasingReportsLink.TabIndex = 17;
            this.ctrlPurchasingReportsLink.TabStop = true;
            this.ctrlPurchasingReportsLink.Text = "Purchasing Reports";
            this.ctrlPurchasingReportsLink.VisitedLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.visualTipProvider1.SetVisualTip(this.ctrlPurchasingReportsLink, visualTip12);
            this.ctrlPurchasingReportsLink.MouseLeave += new System.EventHandler(this.ctrlSalesReportsLink_MouseLeave);
            this.ctrlPurchasingReportsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlPurchasingReportsLink_LinkClicked);
            this.ctrlPurchasingReportsLink.MouseEnter += new System.EventHandler(this.ctrlSalesReportsLink_MouseEnter);
            // 
            // ctrlSalesReportsLink
            // 
            this.ctrlSalesReportsLink.ActiveLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlSalesReportsLink.AutoSize = true;
            this.ctrlSalesReportsLink.DisabledLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlSalesReportsLink.Font = new System.Drawing.Font("Arial", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlSalesReportsLink.ForeColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlSalesReportsLink.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.ctrlSalesReportsLink.LinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.ctrlSalesReportsLink.Location = new System.Drawing.Point(13, 20);
            this.ctrlSalesReportsLink.Name = "ctrlSalesReportsLink";
            this.ctrlSalesReportsLink.Size = new System.Drawing.Size(156, 26);
            this.ctrlSalesReportsLink.TabIndex = 16;
            this.ctrlSalesReportsLink.TabStop = true;
            this.ctrlSalesReportsLink.Text = "Sales Reports";
            this.ctrlSalesReportsLink.VisitedLinkColor = System.Drawing.Color.FromArgb(140, 140, 140);
            this.visualTipProvider1.SetVisualTip(this.ctrlSalesReportsLink, visualTip13);
            this.ctrlSalesReportsLink.MouseLeave += new System.EventHandler(this.ctrlSalesReportsLink_MouseLeave);
            this.ctrlSalesReportsLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlSalesReportsLink_LinkClicked);
            this.ctrlSalesReportsLink.MouseEnter += new System.EventHandler(this.ctrlSalesReportsLink_MouseEnter);
            // 
            // ctrlReportDesc
            // 
            this.ctrlReportDesc.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlReportDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlReportDesc.ForeColor = System.Drawing.Color.FromArgb(165, 165, 165);
            this.ctrlReportDesc.Location = new System.Drawing.Point(39, 67);
            this.ctrlReportDesc.Name = "ctrlReportDesc";
            this.ctrlReportDesc.Size = new System.Drawing.Size(683, 20);
            this.ctrlReportDesc.TabIndex = 13;
            this.ctrlReportDesc.Text = "A report which breaks down the products and sales orders to show you how well a product has been selling.";
            this.ctrlReportDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctrlReportDesc.Visible = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlReportDesc, visualTip14);
            // 
            // ctrlReportTitle
            // 
            this.ctrlReportTitle.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlReportTitle.Font = new System.Drawing.Font("Arial", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlReportTitle.ForeColor = System.Drawing.Color.FromArgb(185, 179, 255);
            this.ctrlReportTitle.Location = new System.Drawing.Point(33, 23);
            this.ctrlReportTitle.Name = "ctrlReportTitle";
            this.ctrlReportTitle.Size = new System.Drawing.Size(699, 49);
            this.ctrlReportTitle.TabIndex = 12;
            this.ctrlReportTitle.Text = "Sales by Product Summary";
            this.ctrlReportTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctrlReportTitle.Visible = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlReportTitle, visualTip15);
            // 
            // ctrlSampleReport
            // 
            this.ctrlSampleReport.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlSampleReport.BackColor = System.Drawing.Color.White;
            this.ctrlSampleReport.BorderColor = System.Drawing.Color.FromArgb(180, 180, 180);
            this.ctrlSampleReport.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSampleReport.Location = new System.Drawing.Point(42, 116);
            this.ctrlSampleReport.Name = "ctrlSampleReport";
            this.ctrlSampleReport.Size = new System.Drawing.Size(678, 461);
            this.ctrlSampleReport.TabIndex = 14;
            this.ctrlSampleReport.TabStop = false;
            this.ctrlSampleReport.Visible = false;
            this.visualTipProvider1.SetVisualTip(this.ctrlSampleReport, visualTip16);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(217, 217, 255);
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(195, 194, 255);
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(145, 115, 255);
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = ((Skybound.VisualTips.VisualTipShadow)(2));
            // 
            // ctrlSavedReportSettingsList1
            // 
            this.ctrlSavedReportSettingsList1.AutoScroll = true;
            this.ctrlSavedReportSettingsList1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlSavedReportSettingsList1.CustomActive = true;
            this.ctrlSavedReportSettingsList1.CustomReadOnly = false;
            this.ctrlSavedReportSettingsList1.IsInitialized = false;
            this.ctrlSavedReportSettingsList1.Location = new System.Drawing.Point(0, 194);
            this.ctrlSavedReportSettingsList1.Name = "ctrlSavedReportSettingsList1";
            this.ctrlSavedReportSettingsList1.ParentCtrlReport = null;
            this.ctrlSavedReportSettingsList1.Size = new System.Drawing.Size(230, 412);
            this.ctrlSavedReportSettingsList1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlSavedReportSettingsList1, visualTip17);
            // 
            // CtrlReports
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer1);
            this.Name = "CtrlReports";
            this.Size = new System.Drawing.Size(1014, 632);
            this.visualTipProvider1.SetVisualTip(this, visualTip18);
            this.ctrlListingContextMenuStrip.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlSampleReport)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Binds one report value to click and hover handlers so that each link can be handled
        /// without inspecting its Tag.
        /// </summary>
        public class ReportEventHandlers
        {
            EnumReports.Enum report;
            CtrlReports parent;

            public ReportEventHandlers(EnumReports.Enum report, CtrlReports parent)
            {
                this.report = report;
                this.parent = parent;
            }

            /// <summary>
            /// Opens the bound report in the current tab through the root window.
            /// </summary>
            public void LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
            {
                FmNewRootWindow.Instance.APIDoAction
                    (FmNewRootWindow.SubmenuItem.R_ReportBase,
                    FmNewRootWindow.TabAction.CurrentTab,
                    new FmNewRootWindow.ReportParameter(report));
            }

            /// <summary>
            /// Shows the bound report's sample and highlights the hovered link; the long
            /// description is looked up through LanguageHelper before display.
            /// </summary>
            public void MouseEnter(object sender, EventArgs e)
            {
                CtrlLinkLabel lnk = sender as CtrlLinkLabel;
                if (lnk == null) return;

                parent.ShowSample(EnumReports.GetEnumDisplay(report),
                    LanguageHelper.GetResource(EnumReports.GetLongDescription((int)report)),
                    GetImage((int)report),
                    lnk);
            }
        }
    }
}
