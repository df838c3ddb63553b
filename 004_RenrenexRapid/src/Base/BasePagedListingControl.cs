/*
 * Loads a paged listing into a cached grid on a worker thread while the screen stays responsive.
 * RefreshWholeListHelper picks the sort, wraps a copy of the screen's criteria in a
 * ListingDataThread, records it as ActiveListingThread and starts a new Thread. The worker fetches
 * the first page, has InitFirstPage bind it to the grid, then fetches each later page and has
 * AddRecords append it. Those callbacks and ShowListingError post themselves to the UI thread with
 * BeginInvoke and drop any run that is no longer the active one. Starting a new refresh,
 * disposing, or the hide timer therefore makes an older run stop at its next check.
 * FinishListingDisplay or ShowListingError releases the active slot under listingLock, and while
 * the control is hidden the timer empties the grid cache and marks the listing for reload on the
 * next show.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Renrenex.Rapid;
using Renrenex.Rapid.Module;


using log4net;

namespace Renrenex.Rapid.Base
{
    public partial class BasePagedListingControl<TList, TObject, TCrit> : BaseListingControl
        where TList : IListingList<TObject>
        where TObject: class, IDisplayObject
        where TCrit : IListingSearchCriteria
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Started when the control is hidden and stopped when it is shown again; its tick discards
        /// the loaded rows.
        /// </summary>
        private System.Windows.Forms.Timer cleanListingTimer;

        /// <summary>
        /// The criteria each listing screen filters by; the screens override it.
        /// </summary>
        public virtual TCrit ListingSearchCriteria { get { return default(TCrit); } }

        /// <summary>
        /// One load run. It holds its own criteria copy and the sort to apply, and is compared by
        /// reference with host.ActiveListingThread to learn whether a newer run has replaced it.
        /// </summary>
        public class ListingDataThread
        {
            private TCrit criteria;
            private PropertyDescriptor sortedProp;
            private ListSortDirection sortedDir;
            private BasePagedListingControl<TList, TObject, TCrit> host;
            
            /// <summary>
            /// When false, the run neither updates the status bar progress nor auto-selects a lone
            /// row.
            /// </summary>
            private bool _UserTriggered;
            public bool UserTriggered { get { return _UserTriggered; } set { _UserTriggered = value; } }
            
            public ListingDataThread(TCrit criteria, PropertyDescriptor sortedProp, ListSortDirection sortedDir, BasePagedListingControl<TList, TObject, TCrit> host, bool userTriggered)
            {
                // Cloned so that the run advances PageNum on its own copy rather than on the
                // object ListingSearchCriteria returned.
                this.criteria = (TCrit)criteria.Clone();
                this.sortedProp = sortedProp;
                this.sortedDir = sortedDir;
                this.host = host;
                this._UserTriggered = userTriggered;
            }

            public void StartListingThread()
            {
                try
                {
                    // The control is claimed before this run starts, which makes an older run stop at its next check.
                    if (host.ActiveListingThread != this)
                        return;

                    // Load listing
                    TList manager1 = (TList)typeof(TList).GetProperty("Factory").GetValue(null, BindingFlags.Static, null, null, null);
                    // The loader is the instance returned by TList's static Factory property, read
                    // by reflection. The first page also carries the page count used for the rest
                    // of the run.
                    TList listingData1 = (TList)manager1.GetListFirstPage(criteria);

                    // Example: CurrentPage 1 and TotalPages 3 binds page 1 unfinished, then
                    // appends page 2 (unfinished) and page 3 (finished). With TotalPages 1, or 0,
                    // InitFirstPage is told it is finished and the loop never runs.
                    int page = listingData1.CurrentPage, totalPages = listingData1.TotalPages;
                    // get sorted BindingList from current page
                    FilterSortBindingList<TObject> fSList1 = FilterSortBindingList<TObject>.New(listingData1);
                    // A null sortedProp leaves the wrapped first page unsorted.
                    if (sortedProp != null)
                        fSList1.ApplySort(sortedProp, sortedDir);

                    // Check to see if the thread was aborted before updating the control
                    if (host.ActiveListingThread != this)
                        return;

                    // Initialize the listing control
                    host.InitFirstPage(this, fSList1, page >= totalPages);

                    // Load remaining pages
                    while (page < totalPages && host.ActiveListingThread == this)
                    {
                        // Page numbers advance on the cloned criteria, so each GetListPage call
                        // asks for the next page.
                        page++;
                        criteria.PageNum = page;
                        TList manager2 = (TList)typeof(TList).GetProperty("Factory").GetValue(null, BindingFlags.Static, null, null, null);
                        TList listingData2 = (TList)manager2.GetListPage(totalPages, criteria);

                        // Check to see if the thread was aborted before updating the control
                        if (host.ActiveListingThread != this)
                            return;

                        // Later pages always go into listingData1, the list the grid's sorted list
                        // wraps, rather than replacing it; isFinished is true only for the last
                        // page.
                        host.AddRecords(this, listingData1, listingData2, page >= totalPages);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from fetching ends the run here; ShowListingError ignores it
                    // if this run is no longer the active one.
                    log.Error("Error fetching data for listing", ex);
                    host.ShowListingError(this);
                }
            }
        }

        private delegate void AddRecordsCallback(BasePagedListingControl<TList, TObject, TCrit>.ListingDataThread thread, TList beingAdded, TList toBeAdded, bool isFinished);
        private delegate void InitFirstPageCallback(BasePagedListingControl<TList, TObject, TCrit>.ListingDataThread thread, FilterSortBindingList<TObject> sortedList, bool isFinished);
        private void InitFirstPage(ListingDataThread thread, FilterSortBindingList<TObject> sortedList, bool isFinished)
        {
            // Called from the worker thread, so the call is re-posted to the UI thread with
            // BeginInvoke, which returns at once; the worker goes on fetching while the grid
            // updates.
            if (this.InvokeRequired || CtrlCachedListingTable.InvokeRequired)
            {
                BasePagedListingControl<TList, TObject, TCrit>.InitFirstPageCallback d =
                    new BasePagedListingControl<TList, TObject, TCrit>.InitFirstPageCallback(InitFirstPage);
                this.BeginInvoke(d, new object[] { thread, sortedList, isFinished });
            }
            else
            {
                // Checked again on the UI thread because a newer refresh may have claimed the
                // control between posting and running.
                if (ActiveListingThread != thread)
                    return;

                // DoRefreshUIFromSearch is a subclass hook run before the new list is bound, and
                // the selection is cleared so no row of the old list stays selected.
                DoRefreshUIFromSearch();
                CtrlCachedListingTable.ClearSelection();
                CtrlCachedListingTable.FilteredSortList = sortedList;

                // A single-page result finishes here, since the paging loop never reaches
                // AddRecords.
                if (isFinished)
                    FinishListingDisplay(thread);
            }
        }

        /// <summary>
        /// Appends a later page to the first page's list, which the grid's sorted list wraps. Same
        /// marshalling and active-run check as InitFirstPage. The fetched lists are read-only, so
        /// IsReadOnlyOverride is lifted while the rows are added; the last row is added with change
        /// events on, so the sorted list rebuilds once.
        /// </summary>
        private void AddRecords(ListingDataThread thread, TList beingAdded, TList toBeAdded, bool isFinished)
        {
            if (this.InvokeRequired || CtrlCachedListingTable.InvokeRequired)
            {
                BasePagedListingControl<TList, TObject, TCrit>.AddRecordsCallback d =
                    new BasePagedListingControl<TList, TObject, TCrit>.AddRecordsCallback(AddRecords);
                this.BeginInvoke(d, new object[] { thread, beingAdded, toBeAdded, isFinished });
            }
            else
            {
                if (ActiveListingThread != thread)
                    return;

                // TList must expose a writable IsReadOnlyOverride property; it is found by
                // reflection on the list type.
                PropertyInfo readOnlyOverride = typeof(TList).GetProperty("IsReadOnlyOverride");
                readOnlyOverride.SetValue(beingAdded, false, null);
                beingAdded.RaiseListChangedEvents = false;
                for (int i = 0; i < toBeAdded.Count; i++)
                {
                    if (i == toBeAdded.Count - 1)
                        beingAdded.RaiseListChangedEvents = true;
                    beingAdded.Add(toBeAdded[i]);
                }
                // Also turns events back on when toBeAdded is empty and the loop never ran;
                // read-only is restored after.
                beingAdded.RaiseListChangedEvents = true;
                readOnlyOverride.SetValue(beingAdded, true, null);

                // Redraws the grid for the appended rows; the grid keeps the same list instance.
                CtrlCachedListingTable.RefreshTableView();

                if (isFinished)
                    FinishListingDisplay(thread);
            }
        }

        /// <summary>
        /// Runs on the UI thread, from InitFirstPage or AddRecords once the last page is in.
        /// </summary>
        public void FinishListingDisplay(ListingDataThread thread)
        {
            SynchListingSelectionWithDetails();

            // automatically choose the selected record if there is only one row available
            if (this.HasDetailPanel && thread.UserTriggered
                && CtrlCachedListingTable != null)
            {
                InPlaceSortedBindingList<TObject> sortedList = CtrlCachedListingTable.FilteredSortList;
                // Only when exactly one row is loaded: ChangeSelectedDetailsRecord(0, false) shows
                // that row in the details panel without updating the back/forward buttons.
                if (sortedList != null && sortedList.Count == 1)
                {
                    ChangeSelectedDetailsRecord(0, false);
                }
            }

            // The status text carries the grid's row count after all pages, so 42 loaded rows put
            // "42" into the TotalNumberDisplayed message.
            if(this.ParentForm != null && thread.UserTriggered)
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Ready, LanguageHelper.GetMessage(MessageTemplate.TotalNumberDisplayed, ListingObjectNamePlural, CtrlCachedListingTable.Rows.Count.ToString()));
            // Cleared only if this run still owns the slot, so a refresh started meanwhile keeps
            // its claim.
            lock (listingLock)
            {
                if (activeListingThread == thread)
                {
                    activeListingThread = null;
                }
            }
        }

        private delegate void ShowListingErrorCallback(BasePagedListingControl<TList, TObject, TCrit>.ListingDataThread thread);
        private void ShowListingError(ListingDataThread thread)
        {
            if (this.InvokeRequired || CtrlCachedListingTable.InvokeRequired)
            {
                BasePagedListingControl<TList, TObject, TCrit>.ShowListingErrorCallback d =
                    new BasePagedListingControl<TList, TObject, TCrit>.ShowListingErrorCallback(ShowListingError);
                this.BeginInvoke(d, new object[] { thread });
            }
            else
            {
                // A superseded run reports nothing; only the active run's failure reaches the
                // user.
                if (thread != ActiveListingThread)
                    return;

                SynchListingSelectionWithDetails();
                // The progress bar is ended with an error status only for user-triggered runs on a
                // status-bar form.
                if (this.ParentForm is IFormWithStatusBar && thread.UserTriggered)
                    ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Error, "Error loading listing");
                lock (listingLock)
                {
                    if (activeListingThread == thread)
                    {
                        activeListingThread = null;
                    }
                }
            }
        }

        /// <summary>
        /// Set when a load starts through RefreshWholeList or on first show, and cleared by the
        /// cleanup tick; OnVisibleChanged reloads when it is false.
        /// </summary>
        public bool ListingInitialized { get; private set; }

        /// <summary>
        /// The timer is created stopped and only starts when the control is hidden.
        /// </summary>
        public BasePagedListingControl()
        {
            // Create a timer that will clear out any listing memory 
            // if this control becomes not visible for time interval
            this.cleanListingTimer = new System.Windows.Forms.Timer();
            this.cleanListingTimer.Interval = UIConstants.ListingCleanupTime;
            this.cleanListingTimer.Tick += new EventHandler(this.base_cleanListingTimer_Tick);
        }

        /// <summary>
        /// Returns null here, so screens must override it with their grid; only OnVisibleChanged
        /// tolerates a null value.
        /// </summary>
        public virtual RenrenexDataGridViewWithCachedListing<TObject> CtrlCachedListingTable
        {
            get { return null; }
        }

        public override RenrenexDataGridView CtrlListingTable
        {
            get { return CtrlCachedListingTable; }
        }

        /// <summary>
        /// Guards activeListingThread. The worker thread reads it through ActiveListingThread while
        /// the UI thread sets and clears it.
        /// </summary>
        protected object listingLock = new object();
        protected BasePagedListingControl<TList, TObject, TCrit>.ListingDataThread activeListingThread;
        public BasePagedListingControl<TList, TObject, TCrit>.ListingDataThread ActiveListingThread
        {
            get { lock (listingLock) { return activeListingThread; } }
            set { lock(listingLock){ activeListingThread = value; } }
        }

        public virtual void SynchListingSelectionWithDetails() { }

        protected virtual void DoRefreshUIFromSearch() {}

        public override void RefreshWholeList(bool userTriggered)
        {
            // A disposed control starts no load; disposal has already released
            // ActiveListingThread.
            if (this.IsDisposed)
                return;

            this.ListingInitialized = true;

            RefreshWholeListHelper(userTriggered);
        }

        protected void RefreshWholeListHelper(bool userTriggered)
        {
            
            // Progress starts only for user-triggered refreshes with a parent form;
            // FinishListingDisplay or ShowListingError ends it.
            if (ParentForm != null)
            {
                if (userTriggered)
                    ((IFormWithStatusBar)ParentForm).StartProgressBar(LanguageHelper.GetMessage(MessageTemplate.StartLoadingListing,
                                ListingObjectNameSingular, ""));
            }
            // The current list's sort is kept, so a refresh preserves the user's column order.
            // When no list exists yet, the default property and order pass through the grid's
            // GetDefaultSortProperty and GetDefaultSortDirection.
            FilterSortBindingList<TObject> fSList = this.CtrlCachedListingTable.FilteredSortList;
            PropertyDescriptor pd = fSList == null ? Util.GetPropertyDescriptor(typeof(TObject), CtrlCachedListingTable.GetDefaultSortProperty(DefaultSortPropertyName)) : fSList.SortProperty;
            ListSortDirection dir = fSList == null ? CtrlCachedListingTable.GetDefaultSortDirection(SortOrderToListSortDirection(DefaultSortOrder)) : fSList.SortDirection;
            BasePagedListingControl<TList, TObject, TCrit>.ListingDataThread thread =
                new BasePagedListingControl<TList, TObject, TCrit>.ListingDataThread(
                    ListingSearchCriteria,
                    pd,
                    dir,
                    this,
                    userTriggered);
            // A new thread is started per refresh, and the previous one is not stopped here. It
            // keeps running until it sees that this thread has claimed ActiveListingThread below.
            ActiveListingThread = thread;
            // ActiveListingThread is set before Start, so the new run passes its opening check and
            // any older run fails its next one.
            Thread thr = new Thread(new ThreadStart(thread.StartListingThread));
            thr.Start();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible) // When this control is visible again
            {
                // Prevent the listing cleanup process from executing 
                this.cleanListingTimer.Stop();
                if (this.CtrlCachedListingTable != null)
                {
                    // If this control was loaded 
                    if (!ListingInitialized)
                    {
                        // And the listing has not been initialized, initialize it
                        ListingInitialized = true;
                        // Loads with userTriggered false, so no progress bar and no auto-selection
                        // of a lone row.
                        RefreshWholeList(false);
                    }
                }
            }
            else // When this control is hidden
                // Start the listing cleanup process 
                this.cleanListingTimer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Unhooks the timer tick and releases the active slot, so a running worker stops
                // at its next check and its posted callbacks return early.
                DisposeCleanup();
            }
            base.Dispose(disposing);
        }

        #region Disposing

        private void DisposeCleanup()
        {
            if (cleanListingTimer != null)
                cleanListingTimer.Tick -= new EventHandler(this.base_cleanListingTimer_Tick);

            ActiveListingThread = null;
        }

        /// <summary>
        /// Fires after UIConstants.ListingCleanupTime of being hidden. It stops any load in
        /// progress, empties the grid cache and clears ListingInitialized so the next show reloads
        /// from scratch.
        /// </summary>
        private void base_cleanListingTimer_Tick(object sender, EventArgs e)
        {
            ActiveListingThread = null;
            CtrlCachedListingTable.ClearCache();
            this.ListingInitialized = false;
            GC.Collect();
        }

        #endregion
        

        protected virtual void ChangedSelectedRecordFromTableSelection()
        {
            // Only the first selected row is used; nothing happens when no row is selected.
            if (CtrlCachedListingTable.SelectedRows.Count > 0)
                ChangeSelectedDetailsRecord(CtrlCachedListingTable.SelectedRows[0].Index, true);
        }

        protected virtual void ChangeSelectedDetailsRecord(int rowIndex, bool updateUIBackForwardButton)
        {
            IDisplayObject targObj = (IDisplayObject)CtrlCachedListingTable.GetObjectFromIndex(rowIndex);
            // A null object from GetObjectFromIndex leaves the details unchanged.
            if (targObj != null)
                this.ShowRecord(targObj.IdObject, updateUIBackForwardButton);
        }
    }
}
