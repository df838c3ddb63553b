/*
 * Keeps a RenrenexDataGridView's column visibility and fill weights in step with
 * ColumnSettingsCache for two named listings, a partial one and a full one, and NowShowing picks
 * which listing is active. InitAdvancedColumnSettingsManager stores the grid, names and pin
 * delegate, builds a right-click header menu, then calls RefreshColumnSettings, which loads cached
 * settings into the grid before rebuilding one checkable menu item per unpinned column. Toggling a
 * menu item and ColumnWidthChanged both write back through SaveColumnSettings. That save is
 * skipped while IsUpdatingColumns is set, so loads done in code do not save over the cache.
 * Columns the pin delegate gives a value for are forced to that visibility, left out of the menu,
 * and saved with their cached IsShown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Renrenex.Rapid.Base
{
    public class AdvancedColumnSettingsManager : IColumnSettingsManager, IDisposable
    {
        /// <summary>
        /// Returning true or false forces a column shown or hidden; returning null leaves the
        /// column under the user's control through the context menu.
        /// </summary>
        public delegate bool? PinnedColumnVisibilityDelegate(DataGridViewColumn column);

        private RenrenexDataGridView _Dgv;
        private string _PartialListingName;
        private string _FullListingName;
        /// <summary>
        /// Init overrides this only when exactly one of the two listing names is given.
        /// </summary>
        private ShowPanel _NowShowing = ShowPanel.PartialListingWithDetails;
        private PinnedColumnVisibilityDelegate _PinnedColumnVisibilityHandler;

        private ContextMenuStrip _DgvContextMenuStrip;
        private ToolStripMenuItem _ColumnsShown;
        /// <summary>
        /// While true, SaveColumnSettings does nothing. Both the menu handler and
        /// LoadColumnSettingsToUi set it and then restore the previous value instead of clearing
        /// it, so nested updates keep the guard on.
        /// </summary>
        private bool _IsUpdatingColumns;
        private ToolStripSeparator stolenToolstripItemSeparator;
        /// <summary>
        /// Snapshot of the items that were already on the grid's ColumnHeaderContextMenuStrip. They
        /// are appended below stolenToolstripItemSeparator each time the menu is rebuilt.
        /// </summary>
        ToolStripItem[] stolenToolstripItems;

        /// <summary>
        /// Seeds the cache defaults from the grid's current columns when the partial listing has
        /// none yet, then applies the active listing's settings to the grid.
        /// </summary>
        public void DgvEndInit(RenrenexDataGridViewBase sender)
        {
            if (!ColumnSettingsCache.Instance.HasInitializedDefaultColumnSettings(PartialListingName))
            {
                // Note, we don't currently pin down the FullListing, assuming that 
                // we'll always show all columns in the FullListing name. 
                ColumnSettingsCache.Instance.InitializeDefaultColumnSettings(FullListingName, PartialListingName, GetColumnSettingsFromUi());
            }

            LoadColumnSettings();
        }

        /// <summary>
        /// Saves under whichever listing NowShowing selects; this does nothing while
        /// IsUpdatingColumns is true.
        /// </summary>
        public void ColumnWidthChanged(RenrenexDataGridViewBase sender, DataGridViewColumnEventArgs e)
        {
            SaveColumnSettings(GetCurrentlyShownListingName());
        }

        #region Public Variables

        public RenrenexDataGridView Dgv
        {
            get { return _Dgv; }
        }

        public string PartialListingName
        {
            get { return _PartialListingName; }
        }

        public string FullListingName
        {
            get { return _FullListingName; }
        }

        public ShowPanel NowShowing
        {
            get { return _NowShowing; }
            set { _NowShowing = value; }
        }

        public PinnedColumnVisibilityDelegate PinnedColumnVisibilityHandler
        {
            get { return _PinnedColumnVisibilityHandler; }
        }

        public bool IsUpdatingColumns
        {
            get { return _IsUpdatingColumns; }
            set { _IsUpdatingColumns = value; }
        }

        #endregion

        /// <summary>
        /// The order matters: names and grid must be set before RefreshColumnSettings reads them.
        /// The menu must also exist first, because InitListingContextMenuStrip returns early while
        /// _DgvContextMenuStrip is null. When both names are empty, NowShowing keeps its value, the
        /// current listing name is empty, and LoadColumnSettings returns without touching the grid.
        /// </summary>
        public void InitAdvancedColumnSettingsManager(RenrenexDataGridView dgv, string partialListingName, string fullListingName, PinnedColumnVisibilityDelegate pinnedColumnVisibilityHandler, Color backgroundColor)
        {
            _Dgv = dgv;
            _PartialListingName = partialListingName;
            _FullListingName = fullListingName;
            _PinnedColumnVisibilityHandler = pinnedColumnVisibilityHandler;

            Dgv.ColumnSettingsManager = this;

            // If only the full listing is specified, show the full listing by default.
            if (string.IsNullOrEmpty(_PartialListingName) && !string.IsNullOrEmpty(_FullListingName))
                NowShowing = ShowPanel.FullListing;

            //the flip side of the other case: if they only have the partial and want to default on that.
            if (string.IsNullOrEmpty(_FullListingName) && !string.IsNullOrEmpty(_PartialListingName))
                NowShowing = ShowPanel.PartialListingWithDetails;

            InitContextMenuStrip(backgroundColor);

            // A ToolStripItem belongs to one strip at a time, so adding these items to the
            // manager's menu later moves them out of the grid's original header menu.
            if (Dgv.ColumnHeaderContextMenuStrip != null)
                stolenToolstripItems = ((ToolStrip)Dgv.ColumnHeaderContextMenuStrip).Items.OfType<ToolStripItem>().ToArray();

            Dgv.ColumnHeaderMouseClick += AdvancedColumnSettingsManager_ColumnHeaderMouseClick;
            stolenToolstripItemSeparator = new ToolStripSeparator();

            stolenToolstripItemSeparator.ForeColor = System.Drawing.Color.Gray;
            stolenToolstripItemSeparator.Name = "toolStripSeparator1";
            stolenToolstripItemSeparator.Size = new System.Drawing.Size(170, 6);

            RefreshColumnSettings();
        }

        /// <summary>
        /// The menu always starts with exactly two items, the title and a separator.
        /// ResetListingContextMenuStrip depends on this, since it trims everything after index 1.
        /// Any earlier strip is disposed first, so calling this again replaces the menu.
        /// </summary>
        private void InitContextMenuStrip(Color backgroundColor)
        {
            _ColumnsShown = new ToolStripMenuItem();
            _ColumnsShown.Font = new Font("Tahoma", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            _ColumnsShown.ForeColor = Color.FromArgb(64, 64, 64);
            _ColumnsShown.Name = "columnsShownToolStripMenuItem";
            _ColumnsShown.Size = new System.Drawing.Size(173, 22);

            ToolStripSeparator toolStripSeparator1 = new ToolStripSeparator();
            toolStripSeparator1.ForeColor = System.Drawing.Color.Gray;
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(170, 6);

            DisposeContextMenu();

            _DgvContextMenuStrip = new ContextMenuStrip();
            _DgvContextMenuStrip.BackColor = backgroundColor;
            _DgvContextMenuStrip.Items.AddRange(new ToolStripItem[] { _ColumnsShown, toolStripSeparator1 });
            _DgvContextMenuStrip.RenderMode = ToolStripRenderMode.Professional;
            _DgvContextMenuStrip.Size = new System.Drawing.Size(174, 32);
        }

        public ColumnSettings[] GetColumnSettingsFromUi()
        {
            return BasicColumnSettingsManager.GetColumnSettingsFromUi(Dgv); // uses dgv to access this. 
        }

        /// <summary>
        /// Defaults for both listings are seeded from the current grid state if either is missing.
        /// The active listing's settings are then applied, and the check marks are synced to the
        /// resulting visibility.
        /// </summary>
        public virtual void LoadColumnSettings()
        {
            if (string.IsNullOrEmpty(GetCurrentlyShownListingName()))
                return;

            if (!ColumnSettingsCache.Instance.HasInitializedDefaultColumnSettings(PartialListingName)
                || !ColumnSettingsCache.Instance.HasInitializedDefaultColumnSettings(FullListingName))
            {
                ColumnSettingsCache.Instance.InitializeDefaultColumnSettings(FullListingName, PartialListingName, GetColumnSettingsFromUi());
            }

            LoadColumnSettingsToUi(GetCurrentlyShownListingName());
            UpdateContextMenuCheckedFromVisibleColumns();
        }

        /// <summary>
        /// Returns null when no handler was supplied, so every column counts as unpinned.
        /// </summary>
        public bool? PinnedColumnVisibility(DataGridViewColumn col)
        {
            if (PinnedColumnVisibilityHandler == null)
                return null;
            return PinnedColumnVisibilityHandler(col);
        }

        /// <summary>
        /// Rebuilds the menu. For example, with 5 columns and 1 pinned, the menu ends up as title,
        /// separator, 4 column items, then the separator and stolen items if there are any. Each
        /// item's Tag holds the column Name, which the click handler uses to find the column.
        /// </summary>
        public virtual void InitListingContextMenuStrip()
        {
            if (Dgv == null || _DgvContextMenuStrip == null) return;

            ResetListingContextMenuStrip();

            foreach (DataGridViewColumn enumCol in Dgv.Columns)
            {
                if (!PinnedColumnVisibility(enumCol).HasValue)
                {
                    var contextMenuItem = new ToolStripMenuItem
                    {
                        Name = @"ctrlListContextMenuItem_" + enumCol.Name,
                        Size = new System.Drawing.Size(162, 22),
                        Text = enumCol.HeaderText,
                        Checked = enumCol.Visible,
                        Tag = enumCol.Name
                    };
                    contextMenuItem.Click += contextMenuToolStripMenuItem_Click;
                    contextMenuItem.ForeColor = Color.FromArgb(64, 64, 64);
                    _DgvContextMenuStrip.Items.Add(contextMenuItem);
                }
            }

            if (stolenToolstripItems != null && stolenToolstripItems.Count() > 0)
            {
                _DgvContextMenuStrip.Items.Add(stolenToolstripItemSeparator);
                foreach (var i in stolenToolstripItems)
                {
                    _DgvContextMenuStrip.Items.Add(i);
                }
            }
        }

        public virtual void RefreshColumnSettings()
        {
            LoadColumnSettings();
            InitListingContextMenuStrip();
        }

        /// <summary>
        /// Only a right-click opens the menu. The title text is fetched through LanguageHelper each
        /// time, and the menu opens at the cursor rather than at the header cell.
        /// </summary>
        protected void AdvancedColumnSettingsManager_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                _ColumnsShown.Text = LanguageHelper.GetResource("Columns Shown");
                _DgvContextMenuStrip.Show(Control.MousePosition);
            }
        }

        private void ResetListingContextMenuStrip()
        {
            if (_DgvContextMenuStrip == null) return;

            // Removes from the end until only the title and separator remain, which also detaches
            // the stolen items.
            while (_DgvContextMenuStrip.Items.Count > 2)
            {
                _DgvContextMenuStrip.Items.RemoveAt(_DgvContextMenuStrip.Items.Count - 1);
            }
        }

        /// <summary>
        /// Toggles the clicked column under the IsUpdatingColumns guard, so saves triggered while
        /// visibility changes are suppressed. A single save follows once the flag is restored.
        /// Hiding the last visible column is refused: the early return still runs the finally block
        /// but skips the save.
        /// </summary>
        protected virtual void contextMenuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bool wasUpdatingColumns = IsUpdatingColumns;
            try
            {
                _IsUpdatingColumns = true;
                var newMenuItem = (ToolStripMenuItem)sender;
                var selectedColumn = Dgv.Columns[(string)newMenuItem.Tag];

                if (!selectedColumn.Visible)
                {
                    selectedColumn.Visible = true;
                    newMenuItem.Checked = true;
                }
                else
                {
                    if (!IsMoreThanOneColumnVisible())
                        return;

                    selectedColumn.Visible = false;
                    newMenuItem.Checked = false;
                }
            }
            finally
            {
                IsUpdatingColumns = wasUpdatingColumns;
            }
            SaveColumnSettings(GetCurrentlyShownListingName());
        }

        /// <summary>
        /// Stops at the second visible column found. Pinned columns count too, so a visible pinned
        /// column lets the last unpinned one be hidden.
        /// </summary>
        private bool IsMoreThanOneColumnVisible()
        {
            bool foundOne = false;

            foreach (DataGridViewColumn col in Dgv.Columns)
            {
                if (col.Visible)
                {
                    if (foundOne)
                        return true;
                    foundOne = true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pinned columns have no matching item and are skipped. The title item has a null Tag, so
        /// it is never matched.
        /// </summary>
        protected virtual void UpdateContextMenuCheckedFromVisibleColumns()
        {
            if (_DgvContextMenuStrip == null) return;

            foreach (DataGridViewColumn col in Dgv.Columns)
            {
                foreach (var item in _DgvContextMenuStrip.Items)
                {
                    var menuItem = item as ToolStripMenuItem;
                    if (menuItem != null && (menuItem.Tag as string) == col.Name)
                    {
                        menuItem.Checked = col.Visible;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Any other ShowPanel value yields null, and LoadColumnSettings treats that as nothing to
        /// load.
        /// </summary>
        public string GetCurrentlyShownListingName()
        {
            if (NowShowing == ShowPanel.FullListing)
                return FullListingName;

            if (NowShowing == ShowPanel.PartialListingWithDetails)
                return PartialListingName;

            return null;
        }

        /// <summary>
        /// Both dictionaries are keyed by column index, not name. ResumeLayout(false) resumes
        /// without forcing an immediate layout pass.
        /// </summary>
        public void LoadColumnSettingsToUi(string tableName)
        {
            // we do this first before suspending things as there are some checks in 
            // this method for IsUpdatingColumns. 
            var savedColumnSettings = ColumnSettingsCache.Instance.GetColumnSettingsDict(tableName);
            var defaultColumnSettings = ColumnSettingsCache.Instance.GetDefaultColumnSettingsDict(tableName);

            bool wasUpdatingColumns = IsUpdatingColumns;
            try
            {
                IsUpdatingColumns = true;
                Dgv.SuspendLayout();
                foreach (DataGridViewColumn col in Dgv.Columns)
                {
                    col.Visible = GetExpectedColumnVisibility(col, savedColumnSettings, defaultColumnSettings);
                    col.FillWeight = GetExpectedFillWeight(col, savedColumnSettings, defaultColumnSettings);
                }
                Dgv.ResumeLayout(false);
            }
            finally
            {
                IsUpdatingColumns = wasUpdatingColumns;
            }
        }

        /// <summary>
        /// The precedence is pin, then saved, then default, then the column's current Visible. For
        /// example, if column 2 is unpinned, has no saved entry and its default says hidden, it
        /// returns false.
        /// </summary>
        private bool GetExpectedColumnVisibility(DataGridViewColumn col, Dictionary<int, ColumnSettings> savedColumnSettings, Dictionary<int, ColumnSettings> defaultColumnSettings)
        {
            var pinnedVisibility = PinnedColumnVisibility(col);
            if (pinnedVisibility.HasValue)
                return pinnedVisibility.Value;

            // If there are saved settings for this table, return that.
            if (savedColumnSettings.ContainsKey(col.Index))
                return savedColumnSettings[col.Index].IsShown;

            // Otherwise, return the default for this table, or the vanilla column's default otherwise.
            if (defaultColumnSettings.ContainsKey(col.Index))
                return defaultColumnSettings[col.Index].IsShown;

            return col.Visible;
        }

        /// <summary>
        /// Pinning does not apply here: saved, then default, then the current FillWeight. The
        /// stored value is cast to float for the grid.
        /// </summary>
        private float GetExpectedFillWeight(DataGridViewColumn col, Dictionary<int, ColumnSettings> savedColumnSettings, Dictionary<int, ColumnSettings> defaultColumnSettings)
        {
            // If there are saved settings for this table, return that.
            if (savedColumnSettings.ContainsKey(col.Index))
                return (float)savedColumnSettings[col.Index].FillWeight;

            // Otherwise, return the default for this table, or the vanilla column's default otherwise.
            if (defaultColumnSettings.ContainsKey(col.Index))
                return (float)defaultColumnSettings[col.Index].FillWeight;

            return col.FillWeight;
        }

        public void SaveColumnSettings(string tableName)
        {
            if (IsUpdatingColumns) return;
            ColumnSettingsCache.Instance.SaveColumnWidths(tableName, GetColumnSettingsForSaving(tableName));
        }

        /// <summary>
        /// Takes the grid's current state, but a pinned column's IsShown is replaced by its saved
        /// or default value. This keeps the forced visibility from being stored as a user choice.
        /// For example, if column 3 is pinned visible but saved as hidden, it stays saved as
        /// hidden. With no cached entry, the on-screen value is kept.
        /// </summary>
        public ColumnSettings[] GetColumnSettingsForSaving(string tableName)
        {
            var savedColumnSettings = ColumnSettingsCache.Instance.GetColumnSettingsDict(tableName);
            var defaultColumnSettings = ColumnSettingsCache.Instance.GetDefaultColumnSettingsDict(tableName);
            var currColumnSettings = GetColumnSettingsFromUi();
            foreach (var curr in currColumnSettings)
            {
                var index = curr.ColumnNumber;
                var col = Dgv.Columns[index];
                if (PinnedColumnVisibility(col).HasValue)
                {
                    if (savedColumnSettings.ContainsKey(index))
                    {
                        curr.IsShown = savedColumnSettings[index].IsShown;
                    }
                    else if (defaultColumnSettings.ContainsKey(index))
                    {
                        curr.IsShown = defaultColumnSettings[index].IsShown;
                    }
                }
            }
            return currColumnSettings;
        }

        public void Dispose()
        {
            DisposeContextMenu();
        }

        /// <summary>
        /// Nulling the field makes InitListingContextMenuStrip, ResetListingContextMenuStrip and
        /// UpdateContextMenuCheckedFromVisibleColumns return early afterwards.
        /// </summary>
        private void DisposeContextMenu()
        {
            if (_DgvContextMenuStrip != null)
            {
                _DgvContextMenuStrip.Dispose();
                _DgvContextMenuStrip = null;
            }
        }
    }
}
