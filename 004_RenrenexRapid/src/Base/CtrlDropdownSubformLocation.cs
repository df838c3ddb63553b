/*
 * A borderless, topmost dropdown form that lists locations under a host control and writes the
 * chosen location id back to that host. InitializeFromHost binds a location list to the grid
 * through a binding source. When the host carries an associated item, a thread-pool call fetches a
 * list with quantities and marshals it back to the UI thread to rebind. Text typed in the host
 * moves the grid selection by name match. Keyboard, wheel and click handlers move a current
 * position that runs through the rows and onto the add-new link, which the linkIsSelected field
 * tracks. Choosing the link hides the dropdown and then opens a location entry form modally; the
 * id it saves is pushed into the host, and the list reloads when that form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;

namespace Renrenex.Rapid.Base
{
    /// <summary>
    /// The locations field is the cache behind the grid: it is the binding source's data, and it is
    /// what the text lookup and the height sizing read.
    /// </summary>
    public class CtrlDropdownSubformLocation : CtrlDropdownSubform
    {
        #region Protected Members

        protected ContextMenuStrip contextMenuStrip;

        protected IDlgSearch dlg;

        /// <summary>
        /// Tracks where keyboard movement currently sits. None means a grid row, or nothing, is
        /// current. AddNew means up/down movement has run past the ends of the rows onto the
        /// add-new link.
        /// </summary>
        protected EnumLinkIsSelected linkIsSelected;

        #endregion Protected Members

        #region Private Members

        /// <summary>
        /// Bundles the three arguments for the background fetch, because a WaitCallback takes a
        /// single object; it is boxed on queueing and unboxed in GetLocationQuantityList.
        /// </summary>
        private struct GetLocationQuantityListParams
        {
            public int item;
            public int? currentValue;
            public bool allowSpecialLocations;

            public GetLocationQuantityListParams(int item, int? currentValue, bool allowSpecialLocations)
            {
                this.item = item;
                this.currentValue = currentValue;
                this.allowSpecialLocations = allowSpecialLocations;
            }
        }

        /// <summary>
        /// Both delegates are used with BeginInvoke to run DoHandleAddNew and
        /// UpdateLocationQuantityItem later on the UI thread.
        /// </summary>
        private delegate void EmptyDelegate();
        private delegate void UpdateLocationQuantityItemDelegate(LocationQuantityList newList);

        /// <summary>
        /// Stays null until InitializeFromHost runs. It is then replaced as a whole list rather
        /// than edited, and every replacement is followed by ResetDataSource so the grid shows it.
        /// </summary>
        private LocationQuantityList locations;

        private System.ComponentModel.IContainer components;
        private CtrlCustomPanel ctrlCustomPanel1;
        private RenrenexDataGridView ctrlListingTable;
        private CtrlFormResizer ctrlFormResizer1;
        private CtrlStyledSplitContainer splitContainer1;
        private CtrlStyledSplitContainer splitContainer2;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.Label label1;
        private TooltipBase visualTipProvider1;
        private System.Windows.Forms.BindingSource locationQuantityListBindingSource;
        private System.Windows.Forms.DataGridViewTextBoxColumn nameDataGridViewTextBoxColumn;
        private CtrlDGVQuantity quantityDataGridViewTextBoxColumn;

        /// <summary>
        /// Height of a single row, in pixels.
        /// </summary>
        private const int RowHeight = 22;

        /// <summary>
        /// The minimum amount of rows that should be shown in the DropdownOptions.
        /// </summary>
        private const int MinShownRows = 1;

        /// <summary>
        /// The maximum amount of rows that can be shown in the DropdownOptions.
        /// </summary>
        private const int MaxShownRows = 8;
        #endregion Private Members

        #region Public Methods
        public CtrlDropdownSubformLocation()
        {
            // prevents flicker on designer
            if (!BaseUserControl.DesignMode)
            {
                this.Visible = false;
            }

            // Layout stays suspended across building, translating and theming the controls, so
            // they lay out once at ResumeLayout.
            this.SuspendLayout();
            this.InitializeComponent();
            // Runs after InitializeComponent so the designer-created controls it receives already
            // exist.
            Util.RegisterAndTranslateContainer(this);

            ColorSchemeConstants.ApplyBlackAndWhiteTheme(ctrlListingTable);

            if (!BaseUserControl.DesignMode)
            {
                // Attaching any DataError handler stops the grid from showing its default error
                // dialog when a bound value fails; this handler does nothing beyond that.
                ctrlListingTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(ctrlListingTable_DataError);
            }
            DoInitListingColumns();



            this.Disposed += new EventHandler(CtrlDropdownSubformLocation_Disposed);
            this.ResumeLayout(false);
        }

        private void ctrlListingTable_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {

        }
        #endregion Public Methods

        #region Protected Methods

        private void CtrlDropdownSubformLocation_Disposed(object sender, EventArgs e)
        {
        }

        protected void DoInitListingColumns()
        {
            ctrlListingTable.CellFormatting += new DataGridViewCellFormattingEventHandler(ctrlListingTable_CellFormatting);
        }

        private void ctrlListingTable_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
        }

        /// <summary>
        /// Scans the cache for the first location whose Name equals p using string ==, which is
        /// case-sensitive. It returns DoGetDefaultValue when there is no list or no match. For
        /// example, with a single location named "Dock", the text "dock" yields 0.
        /// </summary>
        protected object DoGetIdFromText(string p)
        {
            if (locations == null)
            {
                return DoGetDefaultValue();
            }

            foreach (LocationQuantity l in locations)
            {
                if (l.Name == p)
                {
                    return l.LocationId;
                }
            }

            return DoGetDefaultValue();
        }

        /// <summary>
        /// A boxed int 0 stands for "no location" in this class whenever no row or name matches.
        /// </summary>
        protected object DoGetDefaultValue()
        {
            return 0;
        }

        protected void ctrlListingTable_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only left-button clicks pick a value; header clicks arrive with a row index of -1,
            // which HandleClickCell ignores.
            if (e.Button == System.Windows.Forms.MouseButtons.Left)
            {
                HandleClickCell(e.RowIndex, e.ColumnIndex);
            }
        }

        protected void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
        {
            // A click on the link takes the same path as choosing the link by keyboard.
            HandlerAddNew();
        }

        /// <summary>
        /// Resolves the entry form type for locations and returns quietly when none is registered.
        /// It creates the form, hooks its saved-new-object event when the form offers one, and
        /// reloads this list when the form closes. HandlerAddNew posts this method through
        /// BeginInvoke, so it runs only after the dropdown has been hidden.
        /// </summary>
        public void DoHandleAddNew()
        {
            Type t = EntityTypeInfo.GetEntityForm(EnumEntities.Enum.Location);
            if (t == null)
            {
                return;
            }

            Form formDetail = (Form)Activator.CreateInstance(t);

            if (formDetail is ISavedWithNewObject)
            {
                ((ISavedWithNewObject)formDetail).SavedWithNewObject += new SavedWithNewObjectHandler(CtrlDropdownSubformLocation_SavedWithNewObject);
            }


            // The list reloads on close whether or not anything was saved, so a newly created
            // location appears the next time the dropdown is shown.
            formDetail.FormClosed += new FormClosedEventHandler(_EntityForm_FormClosed);


            // ShowDialog blocks here until the entry form closes, owned by the host's form.
            formDetail.ShowDialog(this.ParentForm);
        }

        void CtrlDropdownSubformLocation_SavedWithNewObject(object sender, int newObjectId)
        {
            // The save can arrive after this dropdown was disposed, or after the host switched to
            // another subform. In those cases the new id is dropped rather than written to a host
            // that no longer shows this dropdown.
            if (this.IsDisposed) 
            {
                return;
            }

            if (this.Host == null || this.Host.IsDisposed || this.Host.Subform != this)
            {
                return;
            }


            // Change the host value
            Host.Value = newObjectId;
        }

        protected void _EntityForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            InitializeFromHost();
        }

        protected void DoUpdateAddNewLinkUI(bool selected)
        {
            // The link is drawn bold while keyboard movement is on it; each call builds a new Font
            // from the current one with only the style changed.
            if (selected)
            {
                linkLabel1.Font = new System.Drawing.Font(linkLabel1.Font, FontStyle.Bold);
            }
            else
            {
                linkLabel1.Font = new System.Drawing.Font(linkLabel1.Font, FontStyle.Regular);
            }
        }


        protected System.Windows.Forms.DataGridView ListingTable
        {
            get
            {
                return ctrlListingTable;
            }
        }

        protected void DoEditSelectedRow()
        {
        }
        #endregion Protected Methods

        #region Private Methods

        private void splitContainer2_Panel1_Click(object sender, EventArgs e)
        {
            // A click on the empty area around the add-new link clears the host's value. Focus
            // then returns to the host, and a queued Tab keystroke moves it on to the next
            // control.
            HandlerSelectNull();

            if (this.Host != null)
            {
                this.Host.Focus();
                SendKeys.Send("\t");
            }
        }

        private void splitContainer1_Panel2_Click(object sender, EventArgs e)
        {
            // Same as a click above the grid: a click on the footer strip clears the host's value
            // and tabs focus onward from the host.
            HandlerSelectNull();

            
            if (this.Host != null)
            {
                this.Host.Focus();
                SendKeys.Send("\t");
            }
        }

        public override bool GetExpectedVisibility()
        {
            // In design mode the form always reports itself visible so the designer can draw it;
            // at run time the base rule decides.
            if (BaseUserControl.DesignMode)
            {
                return true;
            }
            else if (base.GetExpectedVisibility())
            {
                return true;
            }

            return false;
        }

        public bool HasFocus()
        {
            // True only while this dropdown form is the application's active form.
            return (Form.ActiveForm == this);
        }

        /// <summary>
        /// Resets the datasource binding of the listing with the current cache.
        /// </summary>
        private void ResetDataSource()
        {
            locationQuantityListBindingSource.DataSource = null; // some bug in winforms requires this extra statement to refresh the updated cached list?!? insane.
            locationQuantityListBindingSource.DataSource = locations;
        }

        /// <summary>
        /// Initializes the list based on the list in the host and applies visual cues if an item is 
        /// already selected.
        /// </summary>
        protected override void InitializeFromHost()
        {
            // Does nothing until a host is attached. The method runs again each time the add-new
            // entry form closes, so it must tolerate repeated calls.
            if (Host == null || ListingTable == null) return;

            // The host must be a CtrlDropdownHostLocation; any other host fails this cast with an
            // InvalidCastException.
            bool allowSpecialLocations = ((CtrlDropdownHostLocation)Host).AllowSpecialLocations;
            ListingTable.ClearSelection();

            int? item = ((CtrlDropdownHostLocation)Host).AssociatedItem;

            // Loads the appropriate listings, hides quantity in default view
            if (item == null || item <= 0)
            {
                // Both branches first bind the raw list so the dropdown has rows at once; only the
                // branch with an associated item shows the quantity column and fetches quantities.
                locations = LocationQuantityList.GetRawLocationQuantityList(Host.Value as int?, allowSpecialLocations);
                quantityDataGridViewTextBoxColumn.Visible = false;
                ResetDataSource();
                ListingTable.ClearSelection();

                linkIsSelected = EnumLinkIsSelected.None;
                UpdateLinkUI();
                // The height is set here only in the branch without an item; in the other branch
                // it is set after the background list arrives.
                ReAdjustHeight();

                // Pre-selects the first row whose id equals the host's current value, using the
                // row id's own Equals, and stops at that row.
                object originalValue = Host.Value;
                foreach (DataGridViewRow r in ListingTable.Rows)
                {
                    if (DoGetIdFromCacheObject(r.DataBoundItem).Equals(originalValue))
                    {
                        r.Selected = true;
                        break;
                    }
                }
            }
            else // if an associated item is provided, populate information about it in each listing
            {
                locations = LocationQuantityList.GetRawLocationQuantityList(Host.Value as int?, allowSpecialLocations);
                quantityDataGridViewTextBoxColumn.Visible = true;
                ResetDataSource();

                linkIsSelected = EnumLinkIsSelected.None;
                UpdateLinkUI();

                object originalValue = Host.Value;
                foreach (DataGridViewRow r in ListingTable.Rows)
                {
                    if (DoGetIdFromCacheObject(r.DataBoundItem).Equals(originalValue))
                    {
                        r.Selected = true;
                    }
                }
                // switches the cached list to a version providing quantity information
                ThreadPool.QueueUserWorkItem(
                    new WaitCallback(GetLocationQuantityList),
                     new GetLocationQuantityListParams((int)item, Host.Value as int?, allowSpecialLocations));
                // The queued work returns immediately, and the raw list stays on screen until the
                // quantity list is marshalled back.
                log.Debug("Queued background thread");
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread. Controls may only be touched on the thread that created
        /// them, so the result is handed to the UI thread with BeginInvoke. Any exception from the
        /// fetch or from BeginInvoke ends the work item without changing the list.
        /// </summary>
        private void GetLocationQuantityList(object param)
        {
            GetLocationQuantityListParams p = (GetLocationQuantityListParams)param;
            try
            {
                LocationQuantityList retrievedList = LocationQuantityList.GetLocationQuantityList(p.item, p.currentValue, p.allowSpecialLocations);
                if (this.InvokeRequired)
                {
                    BeginInvoke(new UpdateLocationQuantityItemDelegate(UpdateLocationQuantityItem), new object[] { retrievedList });
                }
                else
                {
                    UpdateLocationQuantityItem(retrievedList);
                }
            }
            catch
            {
                return; // Form is most likely closed
            }
        }

        private void UpdateLocationQuantityItem(LocationQuantityList newList)
        {
            // The dropdown may have closed or lost its handle while the fetch ran; in that case
            // the fetched list is dropped.
            if (Host == null || IsDisposed || (!IsHandleCreated)) return;

            locations = newList;
            ResetDataSource();
            // Rebinding rebuilds the rows and loses the selection, so the selection is matched
            // again from the host's current text before resizing.
            UpdateFromText(Host.Text);
            ReAdjustHeight();
        }

        /// <summary>
        /// Resets the height of the dropdown based on the amount of available rows to show and chooses 
        /// a maximum rows before a scrollbar appears.
        /// </summary>
        private void ReAdjustHeight()
        {
            // The clamp makes 0 rows count as 1, 3 rows stay 3, and 20 rows become 8. Both split
            // containers fix their other panel, so any change in form height goes entirely to the
            // grid's panel. For example, with a 30-pixel header and 3 rows the grid's target
            // height is 30 + 66 = 96; if the grid is 140 pixels tall, the form shrinks by 44.
            // locations must be non-null here.
            int rowsToShow = locations.Count;
            if (rowsToShow < MinShownRows)
            {
                rowsToShow = MinShownRows;
            }
            if (rowsToShow > MaxShownRows)
            {
                rowsToShow = MaxShownRows;
            }
            // The row count is clamped to 1..8; beyond 8 rows the grid scrolls. The grid is given
            // its header and those rows whole, whatever the frame around it takes: a row shown
            // only in part scrolls into view under a press on it, and the click then misses it.
            this.Height += ListingTable.ColumnHeadersHeight + rowsToShow * RowHeight - ListingTable.Height;
        }

        /// <summary>
        /// The frame around the grid takes its final size only once the dropdown is first shown,
        /// so the height is set again then.
        /// </summary>
        protected override void DoAfterVisible()
        {
            ReAdjustHeight();
        }

        /// <summary>
        /// Gets the data-field value for the object provided.
        /// </summary>
        /// <param name="o"></param>
        /// <returns>The id value for the object provided.</returns>
        protected object DoGetIdFromCacheObject(object o)
        {
            // The cast throws if a row's bound item is not a LocationQuantity; every list bound
            // here holds LocationQuantity items.
            return ((LocationQuantity)o).LocationId;
        }

        /// <summary>
        /// Gets the name-field value for the object provided.
        /// </summary>
        /// <param name="o"></param>
        /// <returns>The name-field value for the object provided.</returns>
        protected string DoGetTextFromCacheObject(object o)
        {
            // The name may be null, and UpdateFromText skips such rows.
            return ((LocationQuantity)o).Name;
        }


        /// <summary>
        /// Makes sure we hide when the user clicks off the dropdown.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnDeactivate(EventArgs e)
        {
            base.OnDeactivate(e);

            // Re-evaluates visibility whenever the dropdown loses activation, such as after a
            // click elsewhere.
            UpdateVisibility();
        }
        #endregion Private Methods

        #region Minimum width
        protected override int DoGetMinimumWidth()
        {
            // The form is never narrower than 100 pixels, whatever the host's width.
            return 100;
        }
        #endregion Minimum width

        #region Public overrides
        /// <summary>
        /// Selects a row from the host's text but never writes Host.Value. Empty text clears both
        /// the selection and the link state. Otherwise the first row is recorded for each of four
        /// kinds of match, ranked exact, exact ignoring case, prefix, and prefix ignoring case. An
        /// exact case-sensitive match ends the scan, since nothing outranks it.
        /// </summary>
        public override void UpdateFromText(string text)
        {
            if (String.IsNullOrEmpty(text))
            {
                ListingTable.ClearSelection();
                linkIsSelected = EnumLinkIsSelected.None;
                return;
            }

            string cacheText;
            int? exactCacheName = null;
            int? exactCacheNameIgnoreCase = null;
            int? exactStartsWith = null;
            int? exactStartsWithIgnoreCase = null;

            // Example: rows "Bay", "bay 2", "Bay 2" with text "bay". Row 0 sets both ignore-case
            // slots and row 1 sets the case-sensitive prefix slot. With no exact match, the
            // ignore-case exact row 0 wins.
            for (int i = 0; i < ListingTable.RowCount; i++)
            {
                cacheText = DoGetTextFromCacheObject(ListingTable.Rows[i].DataBoundItem);

                if (cacheText == null)
                {
                    continue;
                }

                if ((exactCacheName == null) && cacheText.Equals(text, StringComparison.CurrentCulture))
                {
                    exactCacheName = i;
                    break;
                }
                if ((exactCacheNameIgnoreCase == null) && cacheText.Equals(text, StringComparison.CurrentCultureIgnoreCase))
                {
                    exactCacheNameIgnoreCase = i;
                }

                if ((exactStartsWith == null) && cacheText.StartsWith(text, StringComparison.CurrentCulture))
                {
                    exactStartsWith = i;
                }
                if ((exactStartsWithIgnoreCase == null) && cacheText.StartsWith(text, StringComparison.CurrentCultureIgnoreCase))
                {
                    exactStartsWithIgnoreCase = i;
                }
            }

            if (exactCacheName != null)
            {
                SelectRow((int)exactCacheName);
            }
            else if (exactCacheNameIgnoreCase != null)
            {
                SelectRow((int)exactCacheNameIgnoreCase);
            }
            else if (exactStartsWith != null)
            {
                SelectRow((int)exactStartsWith);
            }
            else if (exactStartsWithIgnoreCase != null)
            {
                SelectRow((int)exactStartsWithIgnoreCase);
            }
            else // none selected
            {
                ListingTable.ClearSelection();
                linkIsSelected = EnumLinkIsSelected.None;
            }
        }

        /// <summary>
        /// Clears the DGV selection and then selects the row provided.
        /// </summary>
        /// <param name="i">Row index to select</param>
        private void SelectRow(int i)
        {
            // Clears the selection first so only the matched row is selected. The row is scrolled
            // to the top if the grid allows it; if the scroll throws, the selection is kept. The
            // link state resets because a row is now current.
            ListingTable.ClearSelection();
            ListingTable.Rows[i].Selected = true;
            try
            {
                ListingTable.FirstDisplayedScrollingRowIndex = i;
            }
            catch (InvalidOperationException)
            {
                // Suppress weird error condition that seems to happen.
            }
            linkIsSelected = EnumLinkIsSelected.None;
        }
        #endregion

        #region Overridden form methods
        /// <summary>
        /// Exposes the OnMouseWheel protected method to the public.
        /// </summary>
        /// <param name="e"></param>
        public void OnMouseWheelPublic(MouseEventArgs e)
        {
            // Lets a host forward wheel events it receives, so scrolling over the host moves the
            // dropdown's selection.
            this.OnMouseWheel(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);

            // With a delta of 120 per notch and 3 scroll lines, one notch gives 120 * 3 / 240 = 1
            // step. With a setting of 1 line, integer division gives 0 and a single notch does
            // nothing. A positive delta, from rolling the wheel away from the user, moves the
            // selection up.
            int numeroScrolls = e.Delta * SystemInformation.MouseWheelScrollLines / 240;
            if (numeroScrolls < 0)
            {
                numeroScrolls *= -1;
                for (int i = 0; i < numeroScrolls; i++)
                {
                    HandlerSelectDown();
                }
            }
            else if (numeroScrolls > 0)
            {
                for (int i = 0; i < numeroScrolls; i++)
                {
                    HandlerSelectUp();
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // keyData includes modifiers, so Shift+Tab or Ctrl+Up do not match these cases and
            // fall through to the base handling.
            if (keyData == Keys.Up)
            {
                HandlerSelectUp();
                return true;
            }
            else if (keyData == Keys.Down)
            {
                HandlerSelectDown();
                return true;
            }
            else if (keyData == Keys.Tab || keyData == Keys.Enter)
            {
                // Tab and Enter commit the current choice and then still go to the base handling,
                // so normal focus movement follows.
                HandlerSelectCurrent();
                return base.ProcessCmdKey(ref msg, keyData);
            }
            else if (keyData == Keys.PageUp)
            {
                HandlerSelectPageUp();
                // Returning true consumes the key, keeping the grid's own navigation from moving
                // the selection a second time.
                return true;
            }
            else if (keyData == Keys.PageDown)
            {
                HandlerSelectPageDown();
                return true;
            }
            else
            {
                return base.ProcessCmdKey(ref msg, keyData);
            }
        }
        #endregion

        #region Selection helper methods
        public bool LinkIsSelected
        {
            get
            {
                return linkIsSelected != EnumLinkIsSelected.None;
            }
        }

        /// <summary>
        /// An index outside the rows deselects every row and returns false, which callers take as
        /// moving onto the add-new link. An index in range selects and scrolls to the row, writes
        /// its id to the host, and selects the host's text so further typing replaces it.
        /// </summary>
        protected bool SetSelectedRow(int rowIndex)
        {
            if (rowIndex < 0 || rowIndex >= ListingTable.Rows.Count)
            {
                foreach (DataGridViewRow r in ListingTable.SelectedRows)
                {
                    r.Selected = false;
                }

                return false;
            }

            ListingTable.Rows[rowIndex].Selected = true;
            ListingTable.FirstDisplayedScrollingRowIndex = rowIndex;
            if (Host != null)
            {
                Host.Value = DoGetIdFromCacheObject( ListingTable.Rows[rowIndex].DataBoundItem );

                Host.SelectAllText();
            }

            return true;
        }

        protected void UpdateLinkUI()
        {
            DoUpdateAddNewLinkUI(linkIsSelected == EnumLinkIsSelected.AddNew);
        }
        #endregion Selection helper methods

        #region Key and action handlers


        /// <summary>
        /// Gets the number of rows currently shown in the dropdown.
        /// </summary>
        /// <returns></returns>
        private int GetTotalShownRows()
        {
            // Counts only whole rows. For example, a 140-pixel grid with a 30-pixel header and
            // 22-pixel rows gives 110 / 22 = 5.
            return (ListingTable.Height - ListingTable.ColumnHeadersHeight) / ListingTable.RowTemplate.Height;
        }

        /// <summary>
        /// Called when the page up keystroke is detected.
        /// </summary>
        public void HandlerSelectPageUp()
        {
            // Paging takes shownRows - 1 single steps, so one row stays in view from the previous
            // page. Because each step is an ordinary up move, paging can run onto the link and
            // wrap past it.
            int shownRows = GetTotalShownRows();

            for (int i = 0; i < shownRows - 1; i++)
            {
                HandlerSelectUp();
            }
        }

        /// <summary>
        /// Called when the up arrow keystroke is detected.
        /// </summary>
        public void HandlerSelectUp()
        {
            // Up movement wraps through the link. From the first row it moves onto the link; from
            // the link, or with nothing selected, it moves to the last row. With no rows at all it
            // stays on the link. For example, with 3 rows and row 0 selected, Up goes to the link
            // and a second Up goes to row 2.
            switch (linkIsSelected)
            {
                case EnumLinkIsSelected.AddNew:
                    if (ListingTable.Rows.Count == 0)
                    {
                        linkIsSelected = EnumLinkIsSelected.AddNew;
                    }
                    else
                    {
                        int rowIndex = ListingTable.Rows.Count - 1;
                        SetSelectedRow(rowIndex);
                        linkIsSelected = EnumLinkIsSelected.None;
                    }
                    break;

                case EnumLinkIsSelected.None:
                    int selectedRowIndex = ListingTable.Rows.Count - 1;

                    if (ListingTable.SelectedRows.Count > 0)
                    {
                        selectedRowIndex = ListingTable.SelectedRows[0].Index - 1;
                    }

                    if (!SetSelectedRow(selectedRowIndex))
                    {
                        linkIsSelected = EnumLinkIsSelected.AddNew;
                    }
                    break;
            }

            UpdateLinkUI();
        }

        /// <summary>
        /// Called when the page down keystroke is detected.
        /// </summary>
        public void HandlerSelectPageDown()
        {
            int shownRows = GetTotalShownRows();

            for (int i = 0; i < shownRows - 1; i++)
            {
                HandlerSelectDown();
            }
        }

        /// <summary>
        /// Called when the down arrow keystroke is detected.
        /// </summary>
        public void HandlerSelectDown()
        {
            // Down movement wraps the same way in reverse. From the last row it moves onto the
            // link, and from the link it moves to row 0. With nothing selected it moves to row 0,
            // and with no rows it stays on the link.
            switch (linkIsSelected)
            {
                case EnumLinkIsSelected.AddNew:

                    if (ListingTable.Rows.Count == 0)
                    {
                        linkIsSelected = EnumLinkIsSelected.AddNew;
                    }
                    else
                    {
                        int rowIndex = 0;
                        SetSelectedRow(rowIndex);
                        linkIsSelected = EnumLinkIsSelected.None;
                    }
                    break;

                case EnumLinkIsSelected.None:
                    int selectedRowIndex = 0;

                    if (ListingTable.SelectedRows.Count > 0)
                    {
                        selectedRowIndex = ListingTable.SelectedRows[0].Index + 1;
                    }

                    if (!SetSelectedRow(selectedRowIndex))
                    {
                        linkIsSelected = EnumLinkIsSelected.AddNew;
                    }

                    break;
            }

            UpdateLinkUI();
        }

        /// <summary>
        /// Clears the value of the host.
        /// </summary>
        public void HandlerSelectNull()
        {
            if (Host == null)
            {
                return;
            }

            // Text is cleared before the value is set; the null value comes from the host rather
            // than being a fixed number.
            Host.Text = "";
            Host.Value = ((CtrlDropdownHostLocation)Host).NullValue;

            // Activating the host's form takes activation away from this dropdown, which then runs
            // OnDeactivate and updates its visibility.
            Host.ParentForm.Activate();
        }


        /// <summary>
        /// Called when the enter or tab keystroke is detected.
        /// </summary>
        public void HandlerSelectCurrent()
        {
            if (Host == null)
            {
                return;
            }

            // When keyboard movement rests on the link, Enter or Tab opens the entry form instead
            // of committing a row.
            if (linkIsSelected == EnumLinkIsSelected.AddNew)
            {
                HandlerAddNew();
                return;
            }


            // A selected row sets both the id and the name in the host. Without a selected row,
            // the host's text is looked up by exact name, and an unmatched name gives 0.
            if (Host != null && ListingTable != null && ListingTable.SelectedRows.Count > 0)
            {
                Host.Value = DoGetIdFromCacheObject(ListingTable.SelectedRows[0].DataBoundItem);
                Host.Text = DoGetTextFromCacheObject(ListingTable.SelectedRows[0].DataBoundItem);
            }
            else
            {
                if (Host != null)
                {
                    Host.Value = DoGetIdFromText(Host.Text);
                }
                else
                {
                    Host.Value = DoGetDefaultValue();
                }
            }
        }

        /// <summary>
        /// This method triggers all the operations needed for invoking the AddNew feature.
        /// </summary>
        public void HandlerAddNew()
        {
            // BeginInvoke needs a live window handle, so nothing happens on a disposed or unshown
            // dropdown.
            if (IsDisposed || (!IsHandleCreated))
            {
                return;
            }

            Host.ParentForm.Activate();
            // The host is marked dismissed and visibility is updated so the dropdown is hidden
            // before the modal entry form appears.
            Host.Dismissed = true;
            UpdateVisibility();

            // Posting the call lets the current key or click handling finish before the modal
            // dialog starts its own loop.
            BeginInvoke(new EmptyDelegate(DoHandleAddNew));
        }

        protected void HandleClickCell(int rowIndex, int columnIndex)
        {
            // Reads the grid's current selection rather than rowIndex, and ignores header cells,
            // whose indices are negative. After writing the id, focus returns to the host and a
            // Tab keystroke moves it onward.
            if (ListingTable.SelectedRows.Count > 0 && rowIndex >= 0 && columnIndex >= 0)
            {
                if (Host != null)
                {
                    Host.Value = DoGetIdFromCacheObject(ListingTable.SelectedRows[0].DataBoundItem);
                }

                if (Host != null)
                {
                    Host.Focus();
                    SendKeys.Send("\t");
                }
            }
        }
        #endregion Key handlers


        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                // The components container owns the binding source and the tooltip provider, so
                // disposing it frees them; the base call disposes the child controls.
                components.Dispose(); 
            }
            base.Dispose( disposing );
        }

        #region Enums

        /// <summary>
        /// Search is a member of the enum, but only None and AddNew are ever assigned in this
        /// class.
        /// </summary>
        protected enum EnumLinkIsSelected
        {
            None,
            AddNew,
            Search
        }

        #endregion

        #region Methods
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.ctrlListingTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.nameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.locationQuantityListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlFormResizer1 = new Renrenex.Rapid.Base.CtrlFormResizer();
            this.visualTipProvider1 = new TooltipBase(this.components);
            this.ctrlCustomPanel1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationQuantityListBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.Black;
            this.ctrlCustomPanel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel1.BorderWidth = 2;
            this.ctrlCustomPanel1.Controls.Add(this.splitContainer1);
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(130, 180);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustomPanel1, visualTip1);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(1, 1);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel1, visualTip2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.label1);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlFormResizer1);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel2, visualTip3);
            this.splitContainer1.Panel2.Click += new System.EventHandler(this.splitContainer1_Panel2_Click);
            this.splitContainer1.Panel2MinSize = 16;
            this.splitContainer1.Size = new System.Drawing.Size(128, 178);
            this.splitContainer1.SplitterDistance = 161;
            this.splitContainer1.SplitterWidth = 1;
            this.splitContainer1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.splitContainer1, visualTip4);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.linkLabel1);
            this.visualTipProvider1.SetVisualTip(this.splitContainer2.Panel1, visualTip5);
            this.splitContainer2.Panel1.Click += new System.EventHandler(this.splitContainer2_Panel1_Click);
            this.splitContainer2.Panel1MinSize = 20;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ctrlListingTable);
            this.visualTipProvider1.SetVisualTip(this.splitContainer2.Panel2, visualTip6);
            this.splitContainer2.Size = new System.Drawing.Size(128, 161);
            this.splitContainer2.SplitterDistance = 20;
            this.splitContainer2.SplitterWidth = 1;
            this.splitContainer2.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.splitContainer2, visualTip7);
            // 
            // linkLabel1
            // 
            this.linkLabel1.ActiveLinkColor = System.Drawing.Color.Black;
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.DisabledLinkColor = System.Drawing.Color.Black;
            this.linkLabel1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.linkLabel1.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.linkLabel1.Location = new System.Drawing.Point(4, 3);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(122, 13);
            this.linkLabel1.TabIndex = 0;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "< Add New Location .. >";
            this.linkLabel1.VisitedLinkColor = System.Drawing.Color.Black;
            this.visualTipProvider1.SetVisualTip(this.linkLabel1, visualTip8);
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // ctrlListingTable
            // 
            this.ctrlListingTable.AllowUserToAddRows = false;
            this.ctrlListingTable.AllowUserToDeleteRows = false;
            this.ctrlListingTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.ctrlListingTable.AutoGenerateColumns = false;
            this.ctrlListingTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlListingTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.LightGray;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Tahoma", 9F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.ctrlListingTable.ColumnHeadersHeight = 30;
            this.ctrlListingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ctrlListingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nameDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn});
            this.ctrlListingTable.CustomActive = true;
            this.ctrlListingTable.CustomReadOnly = true;
            this.ctrlListingTable.DataSource = this.locationQuantityListBindingSource;
            this.ctrlListingTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlListingTable.EnableHeadersVisualStyles = false;
            this.ctrlListingTable.GridColor = System.Drawing.Color.DarkGray;
            this.ctrlListingTable.Location = new System.Drawing.Point(0, 0);
            this.ctrlListingTable.LossSelectionOnUnfocus = false;
            this.ctrlListingTable.MultiSelect = false;
            this.ctrlListingTable.Name = "ctrlListingTable";
            this.ctrlListingTable.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.ctrlListingTable.RowHeadersVisible = false;
            this.ctrlListingTable.RowHeadersWidth = 25;
            this.ctrlListingTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.ctrlListingTable.ColumnSettingsTableName = "CTRL_DropdownLocation";
            this.ctrlListingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlListingTable.ShowGridBorder = false;
            this.ctrlListingTable.Size = new System.Drawing.Size(128, 140);
            this.ctrlListingTable.StandardTab = true;
            this.ctrlListingTable.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip9);
            this.ctrlListingTable.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctrlListingTable_CellMouseClick);
            // 
            // nameDataGridViewTextBoxColumn
            // 
            this.nameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.nameDataGridViewTextBoxColumn.DataPropertyName = "Name";
            this.nameDataGridViewTextBoxColumn.FillWeight = 87F;
            this.nameDataGridViewTextBoxColumn.HeaderText = "Location";
            this.nameDataGridViewTextBoxColumn.Name = "nameDataGridViewTextBoxColumn";
            this.nameDataGridViewTextBoxColumn.ReadOnly = true;
            this.nameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // quantityDataGridViewTextBoxColumn
            // 
            this.quantityDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityDataGridViewTextBoxColumn.DataPropertyName = "Quantity";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.quantityDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle5;
            this.quantityDataGridViewTextBoxColumn.FillWeight = 40F;
            this.quantityDataGridViewTextBoxColumn.HeaderText = "Qty";
            this.quantityDataGridViewTextBoxColumn.IsDisposed = false;
            this.quantityDataGridViewTextBoxColumn.Name = "quantityDataGridViewTextBoxColumn";
            this.quantityDataGridViewTextBoxColumn.ReadOnly = true;
            this.quantityDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.quantityDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // locationQuantityListBindingSource
            // 
            this.locationQuantityListBindingSource.DataSource = typeof(Renrenex.Rapid.Module.LocationQuantity);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 13);
            this.label1.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip10);
            // 
            // ctrlFormResizer1
            // 
            this.ctrlFormResizer1.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlFormResizer1.Location = new System.Drawing.Point(112, 0);
            this.ctrlFormResizer1.Name = "ctrlFormResizer1";
            this.ctrlFormResizer1.Size = new System.Drawing.Size(16, 16);
            this.ctrlFormResizer1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlFormResizer1, visualTip11);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(177)))), ((int)(((byte)(255)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.SouthEast;
            // 
            // CtrlDropdownSubformLocation
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ClientSize = new System.Drawing.Size(130, 180);
            this.ControlBox = false;
            this.Controls.Add(this.ctrlCustomPanel1);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.MinimumSize = new System.Drawing.Size(130, 50);
            this.Name = "CtrlDropdownSubformLocation";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.TopMost = true;
            this.visualTipProvider1.SetVisualTip(this, visualTip12);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ctrlListingTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.locationQuantityListBindingSource)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
