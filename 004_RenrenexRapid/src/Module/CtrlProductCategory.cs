/*
 * Shows product categories as an editable tree beside a grid of the active products in the chosen
 * category, and lets users add, rename, delete and drag categories and drag products between them.
 * The tree is built from the category cache, with each node tagged by its CategoryCacheObject,
 * while edits go into catEditableList, which is recreated from the cache on every rebuild.
 * Structural edits first copy node names and parents into that list with SynchNodesToList, then
 * SaveTreeToDB saves it, refreshes the caches and rebuilds the tree, keeping expansion and
 * selection. Update events from either cache also rebuild the tree, marshalled onto the UI thread.
 * A product drag carries a List<DataGridViewRow> from the grid and is saved through a batch
 * command rather than through the category list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.Collections;

using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	/// <summary>
	/// Implements ISecuredControl so the edit controls can follow the current user's rights, and
	/// ISavedWithNewObject so listeners learn the id of a category created by a save.
	/// </summary>
	public class CtrlProductCategory : BaseUserControl, ISecuredControl, ISavedWithNewObject
	{
		private static readonly log4net.ILog log = log4net.LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
		/// <summary>
		/// Auto-scroll during a drag: on each timer tick, a cursor within 50 pixels of the top or
		/// bottom edge moves the view by 3 visible nodes in that direction.
		/// </summary>
		private const int SCROLL_THRESHOLD = 50;
		private const int SCROLL_LINES = 3;
		/// <summary>
		/// Raised after a save that created a category, carrying the id that RaiseNewestItem picks
		/// from the saved list.
		/// </summary>
		public event SavedWithNewObjectHandler SavedWithNewObject;
		/// <summary>
		/// Fires only when at least one handler is attached, so a save with no listeners does
		/// nothing here.
		/// </summary>
		protected void OnSavedWithNewObject(int newObjectId)
		{
			if(SavedWithNewObject != null)
			{
				SavedWithNewObject(this, newObjectId);
			}
		}
		private SavedWithNewObjectHandlerManager savedWithNewObjectHandlerManager;
		/// <summary>
		/// Creates the handler manager on the first call, bound to this control, and passes each
		/// control/handler pair to it.
		/// </summary>
		public void AddManagedOnSavedWithNewObject(Control c, SavedWithNewObjectHandler handler)
		{
			if(savedWithNewObjectHandlerManager == null)
			{
				savedWithNewObjectHandlerManager = new SavedWithNewObjectHandlerManager(this);
			}
			savedWithNewObjectHandlerManager.AddHandler(c, handler);
		}



		/// <summary>
		/// Created eagerly so the constructor can initialise it; the public property may replace it
		/// later.
		/// </summary>
		AdvancedColumnSettingsManager _ColumnSettingsManager = new AdvancedColumnSettingsManager();
		/// <summary>
		/// Gets its 200 ms interval and Tick handler in InitTree; DragEnter turns it on, and
		/// DragLeave and a category drop turn it off.
		/// </summary>
		Timer timer = new Timer();
		/// <summary>
		/// Bounds of the node currently painted as the drop target; Rectangle.Empty means nothing
		/// is highlighted.
		/// </summary>
		Rectangle highlightedRect = Rectangle.Empty;

		/// <summary>
		/// Untagged top node whose children are the top-level categories; many methods compare
		/// against it to tell it apart from real categories.
		/// </summary>
		System.Windows.Forms.TreeNode rootNode = null;
		/// <summary>
		/// Editable copy of the categories that tree edits are written into; recreated from the
		/// cache by InitTree and RebuildTree, and replaced by the object that Save returns.
		/// </summary>
		CategoryEditableList catEditableList;
		/// <summary>
		/// Category node being dragged; DragOver clears it while product rows are dragged, and a
		/// category drop clears it after the move.
		/// </summary>
		System.Windows.Forms.TreeNode dragNode;
		/// <summary>
		/// Mouse position at MouseDown in this control's client coordinates; ItemDrag uses it to
		/// place the hotspot of the drag image.
		/// </summary>
		System.Drawing.Point m_dragStartPoint;

		/// <summary>
		/// used for Shift-select in item category listing
		/// </summary>
		int? savedShiftSelectionIndex = null;

		private System.ComponentModel.IContainer components;
		private CtrlCustomPanel ctrlMainPanel;
		private System.Windows.Forms.ContextMenuStrip ctrlListingContextMenuStrip;
		private System.Windows.Forms.ToolStripMenuItem columnsShownToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private CtrlStyledButton bttnRemove;
		private CtrlStyledButton bttnAdd;
		private RenrenexDataGridViewWithItemCacheListing ctrlListingTable;
		private System.Windows.Forms.ImageList imageListTreeView;
		private System.Windows.Forms.ImageList imageListDrag;
		private CtrlTreeView ctrlTreeView;
		private TooltipBase visualTipProvider1;
		private System.Windows.Forms.ContextMenuStrip categoryNodeContextMenu;
		private System.Windows.Forms.ToolStripMenuItem renameToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem deleteCategoryToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem addToolStripMenuItem;
		private System.Windows.Forms.SplitContainer splitContainer1;
		private System.Windows.Forms.DataGridViewCheckBoxColumn IsActive;
		private System.Windows.Forms.DataGridViewTextBoxColumn itemTypeDataGridViewTextBoxColumn;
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
		/// InitializeComponent must run first because every later step uses designer-created
		/// controls. Rights are applied, column headers named and column settings set up before
		/// layout resumes.
		/// </summary>
		public CtrlProductCategory()
		{
			SuspendLayout();

			InitializeComponent();

            ctrlListingTable.SelectionChanged += new EventHandler(ctrlListingTable_SelectionChanged);
		    // Registers with the security manager and then applies the current rights at once, so
		    // the Add, Remove and menu items start in the correct enabled state.
		    SecurityManager.Instance.RegisterSecuredControls(this);
            RefreshUIFromSecurityRights();
            
            InitListingColumns();
            CustomFields.Instance.PropertyChanged += new PropertyChangedEventHandler(CustomFieldsInstance_PropertyChanged);

            // Column layout is stored under its own settings key; PinnedColumnVisibility is passed
            // as a callback that can force columns hidden.
            ColumnSettingsManager.InitAdvancedColumnSettingsManager(
                this.ctrlListingTable,
                "INV_ProductCategory_Full",
                null,
                PinnedColumnVisibility,
				ColorScheme.InventoryBackground);

			ResumeLayout(false);
		}



		/// <summary>
		/// Builds the tree at load time rather than in the constructor, then subscribes to both
		/// cache managers so any later cache refresh rebuilds the tree through UpdateFromCache.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			SuspendLayout();
			base.OnLoad(e);

			//default price
			//set default price column name
			defaultPriceDataGridViewTextBoxColumn.HeaderText = PricingSchemeCacheListManager.Instance.GetPricingSchemeName(GlobalDefaults.Instance.DefaultPricingSchemeId);
			// Falls back to a translated "Default Price" when the default pricing scheme has no
			// name, whether null or empty.
			if(string.IsNullOrEmpty(defaultPriceDataGridViewTextBoxColumn.HeaderText))
				defaultPriceDataGridViewTextBoxColumn.HeaderText = LanguageHelper.GetMessage("Default Price");

			// InitTree runs before the cache subscriptions, so any rebuild they trigger finds
			// rootNode and catEditableList already set.
			InitTree();

		    ItemCacheListManager.Instance.WeakSubscribe(ItemCacheListManager_CacheUpdatedEvent);
            CategoryCacheListManager.Instance.WeakSubscribe(Instance_CacheUpdatedEvent); 

		    UILanguage.RegisterAndUpdateAll(this);
			ResumeLayout(false);


		}

		public AdvancedColumnSettingsManager ColumnSettingsManager
        {
            get { return _ColumnSettingsManager; }
            set { _ColumnSettingsManager = value; }
        }

        /// <summary>
        /// Returns false to force a column hidden, or null to leave it to auto-pinning or the user;
        /// it never returns true. IsActive is always hidden, Description only when the company
        /// preference is off, and each CustomN only when its ProductCustomN flag is off. For
        /// example, with ProductCustom3 false, Custom3 gets false while Custom4 with its flag on
        /// gets null.
        /// </summary>
        public bool? PinnedColumnVisibility(DataGridViewColumn col)
        {
            if (col == this.IsActive)
                return false;

            if (col == descriptionDataGridViewColumn)
            {
                if (CompanyPreferences.Instance.ShowDescription)
                    return null;
                else
                    return false; 
            }
            else if (col == Custom1)
            {
                if (CustomFields.Instance.ProductCustom1)
                    return null;
                else
                    return false;
            }
            else if (col == Custom2)
            {
                if (CustomFields.Instance.ProductCustom2)
                    return null;
                else
                    return false;
            }
            else if (col == Custom3)
            {
                if (CustomFields.Instance.ProductCustom3)
                    return null;
                else
                    return false;
            }
            else if (col == Custom4)
            {
                if (CustomFields.Instance.ProductCustom4)
                    return null;
                else
                    return false;
            }
            else if (col == Custom5)
            {
                if (CustomFields.Instance.ProductCustom5)
                    return null;
                else
                    return false;
            }
            else if (col == Custom6)
            {
                if (CustomFields.Instance.ProductCustom6)
                    return null;
                else
                    return false;
            }
            else if (col == Custom7)
            {
                if (CustomFields.Instance.ProductCustom7)
                    return null;
                else
                    return false;
            }
            else if (col == Custom8)
            {
                if (CustomFields.Instance.ProductCustom8)
                    return null;
                else
                    return false;
            }
            else if (col == Custom9)
            {
                if (CustomFields.Instance.ProductCustom9)
                    return null;
                else
                    return false;
            }
            else if (col == Custom10)
            {
                if (CustomFields.Instance.ProductCustom10)
                    return null;
                else
                    return false;
            }
            
            return null; // null means it should try auto-pinning, and if it can't, user must manually hide
        }

        /// <summary>
        /// Custom field names or flags changed: rename the headers first, then refresh the column
        /// settings so they read the new names and the new PinnedColumnVisibility results.
        /// </summary>
        private void CustomFieldsInstance_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            InitListingColumns();
            ColumnSettingsManager.RefreshColumnSettings();
        }

        /// <summary>
        /// Sets the default price header the same way OnLoad does, and names each CustomN column
        /// after ProductCustomNameN.
        /// </summary>
        private void InitListingColumns()
        {
            //default price
            //set default price column name
            defaultPriceDataGridViewTextBoxColumn.HeaderText = PricingSchemeCacheListManager.Instance.GetPricingSchemeName(GlobalDefaults.Instance.DefaultPricingSchemeId);
            if (string.IsNullOrEmpty(defaultPriceDataGridViewTextBoxColumn.HeaderText))
                defaultPriceDataGridViewTextBoxColumn.HeaderText = LanguageHelper.GetMessage("Default Price");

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
        /// Category cache and item cache updates both go through UpdateFromCache, because item
        /// counts shown in node text depend on both.
        /// </summary>
        private void Instance_CacheUpdatedEvent(object sender, EventArgs e)
        {
            UpdateFromCache();
        }

        private void ItemCacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
        {
            UpdateFromCache();
        }

        private delegate void CacheUpdatedCallback();

        /// <summary>
        /// Runs the rebuild on the UI thread; Invoke blocks the raising thread until the rebuild
        /// has finished.
        /// </summary>
        private void UpdateFromCache()
        {
            // Invoke needs a window handle, so events that arrive before the handle exists or
            // after disposal are dropped.
            if (IsDisposed || !IsHandleCreated) return;

            // The tree view is checked as well as this control, so a marshal happens if either of
            // them needs one.
            if (InvokeRequired || ctrlTreeView.InvokeRequired)
            {
                CacheUpdatedCallback c = new CacheUpdatedCallback(RebuildTreeHandleErrors);
                Invoke(c);
            }
            else
            {
                RebuildTreeHandleErrors();
            }
        }


		/// <summary>
		/// Maps a tree node to its entry in the editable list. The root gives null. An untagged
		/// node is one added in the tree but not yet saved, so it gets a fresh entry from
		/// list.AddNew(). Any other node is found by linear search on CategoryId, and the result is
		/// null when the list lacks that id.
		/// </summary>
		private Category GetCategoryFromNode(System.Windows.Forms.TreeNode node, CategoryEditableList list)
		{
			if (node == rootNode)
				return null;

			if (node.Tag == null)
				return list.AddNew();

			int id = ((CategoryCacheObject)node.Tag).CategoryId;

			foreach (Category c in list)
				if (c.CategoryId == id)
					return c;
			return null;
		}
		/// <summary>
		/// -1 selects the root. Non-negative ids are searched in the tree, and the grid is refilled
		/// before the node is selected. An id that is not in the tree, such as an inactive
		/// category, leaves the selection unchanged.
		/// </summary>
		private void TrySelectCategory(int categoryId)
		{
			if (categoryId == -1)
			{
				ctrlTreeView.SelectedNode = rootNode;
				return;
			}

			if (categoryId >= 0)
			{
				System.Windows.Forms.TreeNode found = TrySelectNode(categoryId, rootNode);
				if (found != null)
				{
					ShowCurrentSelectNodeItemListing(found);
					ctrlTreeView.SelectedNode = found;
				}
			}
		}
		/// <summary>
		/// Walks the subtree breadth-first and recomputes each category node's text and icon, so
		/// counts in "Name (N)" labels follow item moves. Begin/EndUpdate sit in try/finally so
		/// drawing resumes even if a node fails.
		/// </summary>
		private void UpdateItemCounts(System.Windows.Forms.TreeNode parentNode)
		{
			try
			{
				ctrlTreeView.BeginUpdate();
				foreach (System.Windows.Forms.TreeNode node in new TreeWalker(parentNode).GetBFSEnumerator())
				{
					if (node == rootNode)
					{
						node.ImageIndex = IMG_INDEX_ROOT;
						continue;
					}
					CategoryCacheObject cat = (CategoryCacheObject)node.Tag;
					// Nodes whose category is missing from Category.CategoryIdMap keep their
					// current text and icon.
					if (Category.CategoryIdMap.ContainsKey(cat.CategoryId))
					{
						SetNodeTextAndImage(cat, node);
					}
				}
			}
			finally
			{
				ctrlTreeView.EndUpdate();
			}
		}

		/// <summary>
		/// Indexes into imageListTreeView. The root and categories with items share index 2, so
		/// GetNodeCategoryName also treats the root's text as carrying a count.
		/// </summary>
		const int IMG_INDEX_GENERIC = 0;
		const int IMG_INDEX_ROOT = 2;
		const int IMG_INDEX_WITH_ITEM = 2;
		const int IMG_INDEX_NO_SUBCATEGORIES = 1;
		/// <summary>
		/// Only active items count. Example: "Tools" with 4 active items becomes "Tools (4)" with
		/// image 2. With no active items and no active child categories it shows image 1, and with
		/// active children image 0. A category missing from the map keeps its bare name and image
		/// 0.
		/// </summary>
		private void SetNodeTextAndImage(CategoryCacheObject cat, System.Windows.Forms.TreeNode node)
		{
			int imageIndex = IMG_INDEX_GENERIC;
			string text = cat.Name;

			// Rules for what icon should be shown:
			// 1. If has no child categories that are active	=> show ITEM icon
			// 2. If this category has active items				=> show ALL icon

			Category.CategoryInfo info;
			if (Category.CategoryIdMap.TryGetValue(cat.CategoryId, out info))
			{
				if (info.ActiveOnlyItemsList != null && info.ActiveOnlyItemsList.Count > 0)
				{
					text += string.Format(" ({0})", info.ActiveOnlyItemsList.Count);
					imageIndex = IMG_INDEX_WITH_ITEM;
				}
				//no active items, but has no active subcategories => show ITEM icon
				else if (CategoryCacheListManager.Instance.GetNumberActiveChildCategories(cat.CategoryId) == 0)
					imageIndex = IMG_INDEX_NO_SUBCATEGORIES;
			}

			node.Text = text;
			node.ImageIndex = imageIndex;
			node.SelectedImageIndex = imageIndex;
		}
		//If node.ImageIndex is IMG_INDEX_WITH_ITEM, node.Text looks like "nodeName (number of items)"
		//so we need to remove che count from node.Text
		private String GetNodeCategoryName(System.Windows.Forms.TreeNode node)
		{
			// Other image indexes mean the text is the bare name; for index 2, "Hand Tools (4)" is
			// cut at its last space to "Hand Tools".
			if (node.ImageIndex != IMG_INDEX_WITH_ITEM)
				return node.Text;
			//return node.Text without the item count (nodename (count))
			return node.Text.Substring(0, node.Text.LastIndexOf(' '));
		}
		/// <summary>
		/// Copies the tree's shape into the editable list depth-first: each node's parent id and
		/// bare name are written to its Category, and new untagged nodes get new entries. Because
		/// each child's Category becomes the parent argument of the next level, deactivation
		/// cascades: with A inactive, its child B and B's child C are both set inactive and
		/// detached from their parents.
		/// </summary>
		private void SynchNodesToList(System.Windows.Forms.TreeNode parentNode, Category parentCat, CategoryEditableList list)
		{
			if (parentNode == rootNode)
			{
				int i = 0;
				foreach (System.Windows.Forms.TreeNode node in parentNode.Nodes)
				{
					Category cat = GetCategoryFromNode(node, list);
					// Children of the root are stored as top-level categories with no parent.
					cat.ParentCategoryId = null;
					cat.Name = GetNodeCategoryName(node);
					SynchNodesToList(node, cat, list);
					i++;
				}
			}
			else
			{
				int i = 0;
				foreach (System.Windows.Forms.TreeNode node in parentNode.Nodes)
				{
					Category cat = GetCategoryFromNode(node, list);
					cat.ParentCategoryId = parentCat.CategoryId;
					cat.Name = GetNodeCategoryName(node);

					//parent category is not active => child category is obsolete
					if (!parentCat.IsActive)
						cat.IsActive = false;
					//child category is not active => child is not placed in a parent category
					if (!cat.IsActive)
						cat.ParentCategoryId = null;

					SynchNodesToList(node, cat, list);
					i++;
				}
			}
		}
		/// <summary>
		/// With no destination given, products of removed categories go to the deepest category in
		/// the tree.
		/// </summary>
		private BaseUserControl.SaveStatus SaveTreeToDB(bool synchNodesToList)
		{
			return SaveTreeToDB(synchNodesToList, GetDeepestNodeIdOtherThan(null));
		}
		/// <summary>
		/// Optionally syncs the tree into the list, then saves. On success the item cache is
		/// refreshed only when products were moved, the category cache and product tree are
		/// refreshed, a new-category event is raised, and the tree is rebuilt. On failure the error
		/// is reported, the caches are reloaded and the tree is rebuilt so unsaved edits are
		/// dropped, and SaveStatus.Error is returned. The cursor is reset on both paths.
		/// </summary>
		private BaseUserControl.SaveStatus SaveTreeToDB(bool synchNodesToList, int? moveOrphanedProductsToCategoryId)
		{

			this.Cursor = Cursors.WaitCursor;
			bool hasNewItem;

			try
			{
				if (synchNodesToList)
					SynchNodesToList(rootNode, null, catEditableList);

				// Tells the save where products of deactivated categories should go. The move
				// counter is zeroed so the count read after Save covers only this save.
				catEditableList.MoveOrphanedProductsToCategoryId = moveOrphanedProductsToCategoryId;
				catEditableList.NumItemsMoved = 0;
				// Checked before Save, while unsaved categories can still be detected as new.
				hasNewItem = Util.HasNewItem(catEditableList);

                // Save returns the saved list, which replaces the field so later edits work on the
                // saved state.
                catEditableList = catEditableList.Save();

				//if items where moved
				if (catEditableList.NumItemsMoved > 0)
				{
					ItemCacheListManager.Instance.UpdateCache();
					UpdateItemCounts(rootNode);
				}

                // The cache must be refreshed before RebuildTree, which recreates catEditableList
                // from it. RaiseNewestItem reads the saved list before the rebuild replaces it.
                CategoryCacheListManager.Instance.UpdateCache();
                Category.RebuildTreeWithProducts();


				if (hasNewItem)
					RaiseNewestItem(catEditableList);
				RebuildTree();

			}
			catch (Exception err)
			{
				StandardExceptionHandler eh = StandardExceptionHandler.NewInstance;
				// A delete concurrency conflict is shown as a message asking the user to retry;
				// other errors fall through to the standard handling.
				eh.RegisterErrorHandler(
                    ServerReturnedError.ErrorNumber.DeleteOptimisticConcurrencyDetected,
					new ErrorHandlerDelegate(
                        delegate
                        {
                            DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error, "Another user has made changes to the category structure, so your operation could not be completed.  Please try again.");
                            return UIConstants.ErrorHandlingStatus.ErrorHandled;
                        }));
				eh.HandleException(err, catEditableList);
				this.Cursor = Cursors.Default;
				try
				{
					// Reloads from the server state so the tree no longer shows the edit that
					// failed; an error here is only logged, since the first error has already been
					// reported.
					CategoryCacheListManager.Instance.UpdateCache();
					RebuildTree();
				}
				catch (Exception ex)
				{
                    log.Error(ex);
				}
				return SaveStatus.Error;
			}

			this.Cursor = Cursors.Default;
			return SaveStatus.Saved;
		}

		/// <summary>
		/// Takes the category with the largest timestamp in the saved list as the one just created
		/// and raises its id; nothing is raised when no category is found.
		/// </summary>
		private void RaiseNewestItem(CategoryEditableList list)
		{
			Category newestCategory = Util.GetObjectWithBiggestTimestamp(list);
			if (newestCategory != null)
			{
				OnSavedWithNewObject(newestCategory.CategoryId);
			}
		}

		/// <summary>
		/// Pre-order depth-first search; the first node whose tag has the id is selected and
		/// returned. Untagged nodes such as the root are not matched, but their children are
		/// searched.
		/// </summary>
		private System.Windows.Forms.TreeNode TrySelectNode(int categoryId, System.Windows.Forms.TreeNode node)
		{
			if (node.Tag != null)
			{
				int catId = ((CategoryCacheObject)node.Tag).CategoryId;
				if (catId == categoryId)
				{
					ctrlTreeView.SelectedNode = node;
					return node;
				}
			}

			foreach (System.Windows.Forms.TreeNode child in node.Nodes)
			{
				System.Windows.Forms.TreeNode desc = TrySelectNode(categoryId, child);
				if (desc != null)
					return desc;
			}
			return null;
		}
		/// <summary>
		/// A left click fills the grid from the clicked node. A right click refreshes the menu text
		/// for the UI language and opens the category menu at the click point.
		/// </summary>
		private void ctrlTreeView_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
		{
			if (e.Button == MouseButtons.Left)
				ShowCurrentSelectNodeItemListing(e.Node);
			else if (e.Button == MouseButtons.Right)
			{
				UILanguage.UpdateContextMenuStrip(categoryNodeContextMenu);
				categoryNodeContextMenu.Show((Control)sender, e.X, e.Y);
			}
		}

		/// <summary>
		/// Shows the active products of the node's category: a filtered view over the item cache
		/// with CategoryId equal to the node's id and IsActive true, keeping the previous sort or
		/// else sorting by Name. The root and untagged nodes clear the grid instead.
		/// </summary>
		private void ShowCurrentSelectNodeItemListing(System.Windows.Forms.TreeNode selected)
		{
			if (selected != null && selected.Tag != null)
			{
				//set to the category
				int catId = ((CategoryCacheObject)selected.Tag).CategoryId;
				FilterSortBindingList<ItemCacheObject> items = FilterSortBindingList<ItemCacheObject>.New(ItemCacheListManager.Instance.Cache);
				var filters = new List<SimpleFilter>();
				filters.Add(new SimpleFilter("CategoryId", new Csla.FilterProvider(object.Equals), catId));
				filters.Add(new SimpleFilter("IsActive", new Csla.FilterProvider(object.Equals), true));
				items.ApplyFilterSortWithOldSortOrDefault(filters, "Name");

				ctrlListingTable.FilteredSortList = items;
				// Clears the selection so the new listing starts with no rows selected.
				ctrlListingTable.ClearSelection();
			}
			else
			{
				ctrlListingTable.ClearCache();
			}
		}


		/// <summary>
		/// Called once from OnLoad, so the ValidateLabelEdit and timer Tick handlers attached here
		/// are attached once. The first build expands every node; later rebuilds restore the saved
		/// expansion instead.
		/// </summary>
		private void InitTree()
		{
			try
			{
				ctrlTreeView.BeginUpdate();

				ctrlTreeView.ValidateLabelEdit += ctrlTreeView_ValidateLabelEdit;
				catEditableList = CategoryEditableList.CreateFromCache();
				rootNode = new System.Windows.Forms.TreeNode();
				rootNode.Text = LanguageHelper.GetResource("Product Categories");
				ctrlTreeView.Nodes.Clear();
				ctrlTreeView.Nodes.Add(rootNode);
				BuildCategoryTree(rootNode);
				ctrlTreeView.ExpandAll();
				timer.Interval = 200;
				timer.Tick += timer_Tick;
			}
			finally
			{
				ctrlTreeView.EndUpdate();
			}
		}

		/// <summary>
		/// Builds nodes for active categories only, then places them in repeated passes until all
		/// are attached. Example: with list [X (parent Y), Y (top level)], the backward pass adds Y
		/// to the root and then X under Y. With [Y, X], X is skipped in pass one and added in pass
		/// two. A pass that places nothing means some parent is not in the tree, and an exception
		/// is thrown.
		/// </summary>
		private void BuildCategoryTree(System.Windows.Forms.TreeNode root)
		{
			var filtered = new Csla.FilteredBindingList<CategoryCacheObject>(CategoryCacheListManager.Instance.Cache, new Csla.FilterProvider(object.Equals));
			filtered.ApplyFilter("IsActive", true);
			InPlaceSortedBindingList<CategoryCacheObject> catList = new InPlaceSortedBindingList<CategoryCacheObject>(filtered);
			// This order only sets the placement order; SortTree reorders every level afterwards.
			catList.ApplySort("Name", ListSortDirection.Descending);

			var nodesToAdd = new List<System.Windows.Forms.TreeNode>();
			foreach (CategoryCacheObject cat in catList)
			{
				var node = new System.Windows.Forms.TreeNode(cat.Name);
				SetNodeTextAndImage(cat, node);
				node.Tag = cat;
				nodesToAdd.Add(node);
			}

			int oldCount = 0, newCount = 0;
			while (nodesToAdd.Count > 0)
			{
				oldCount = nodesToAdd.Count;
				for (int i = nodesToAdd.Count - 1; i >= 0; i--)
				{
					bool added = TryAddNode(nodesToAdd[i]);
					if (added)
						nodesToAdd.RemoveAt(i);
				}

				newCount = nodesToAdd.Count;
				// No progress in a pass means a parent is inactive, missing or part of a loop; the
				// exception stops the build instead of looping forever.
				if (newCount == oldCount)
					ApplicationFlowException.ThrowNewApplicationFlowException("Tree view confused when try to make your data hierarchical.");
			}

			SortTree(rootNode);
		}

		/// <summary>
		/// Rebuilds each level in the default string order of node text, recursing into children.
		/// Sibling texts must be unique, because SortedDictionary.Add throws on a duplicate key;
		/// the add, rename and drag checks keep sibling names distinct.
		/// </summary>
		private void SortTree(System.Windows.Forms.TreeNode node)
		{
			if (node.Nodes.Count <= 0)
				return;

			SortedDictionary<string, System.Windows.Forms.TreeNode> sortedCats = new SortedDictionary<string, System.Windows.Forms.TreeNode>();
			foreach (System.Windows.Forms.TreeNode n in node.Nodes)
				sortedCats.Add(n.Text, n);
			node.Nodes.Clear();
			foreach (string k in sortedCats.Keys)
				node.Nodes.Add(sortedCats[k]);

			foreach (System.Windows.Forms.TreeNode child in node.Nodes)
				SortTree(child);
		}

		/// <summary>
		/// Categories without a parent go straight under the root; otherwise each top-level subtree
		/// is searched for the parent, and false means the parent is not placed yet.
		/// </summary>
		private bool TryAddNode(System.Windows.Forms.TreeNode nodeToAdd)
		{
			if (!((CategoryCacheObject)nodeToAdd.Tag).ParentCategoryId.HasValue)
			{
				rootNode.Nodes.Add(nodeToAdd);
				return true;
			}

			//enumerate all children and see if parent is there, if so, add the node
			foreach (System.Windows.Forms.TreeNode child in rootNode.Nodes)
			{
				bool b = TryAddNode(nodeToAdd, child);
				if (b) //if child has a child with parent, return
					return true;
			}
			return false;
		}
		/// <summary>
		/// Depth-first search under parentNode; the node is attached to the first node whose
		/// CategoryId equals its ParentCategoryId.
		/// </summary>
		private bool TryAddNode(System.Windows.Forms.TreeNode nodeToAdd, System.Windows.Forms.TreeNode parentNode)
		{
			int? parentId = ((CategoryCacheObject)nodeToAdd.Tag).ParentCategoryId;
			int currId = ((CategoryCacheObject)parentNode.Tag).CategoryId;
			//if parents match, add child and return
			if ((parentId == currId) && (parentId != null))
			{
				parentNode.Nodes.Add(nodeToAdd);
				return true;
			}
			//parent was not found, so we search through children whether they have parent as a child
			foreach (System.Windows.Forms.TreeNode child in parentNode.Nodes)
			{
				bool b = TryAddNode(nodeToAdd, child);
				if (b) //if child has a child with parent, return
					return true;
			}
			return false;
		}

		/// <summary>
		/// Used for cache-triggered rebuilds: an exception is logged and passed to the standard
		/// handler instead of going back to the code that raised the cache event.
		/// </summary>
		private void RebuildTreeHandleErrors()
		{
			try
			{
				RebuildTree();
			}
			catch (Exception e)
			{
				log.Error(e);
				StandardExceptionHandler.PublicInstance.HandleException(e);
			}
		}

		/// <summary>
		/// Records the selected category and each node's expansion, clears and rebuilds the tree
		/// from the cache, and then restores both. Categories not seen before, such as a new one,
		/// start expanded. Reselection runs after EndUpdate and only for ids above 0; the root,
		/// recorded as -1, is not reselected.
		/// </summary>
		private void RebuildTree()
		{
			int selectedCategoryId = -1;
			try
			{
				ctrlTreeView.BeginUpdate();
				catEditableList = CategoryEditableList.CreateFromCache();
				selectedCategoryId = ctrlTreeView.SelectedNode == null || ctrlTreeView.SelectedNode.Tag == null
					? -1 : ((CategoryCacheObject)ctrlTreeView.SelectedNode.Tag).CategoryId;

				var expanded = GetExpandedState();
				rootNode.Nodes.Clear();
				BuildCategoryTree(rootNode);
				SetExpandedState(expanded, true);
			}
			finally
			{
				ctrlTreeView.EndUpdate();
			}
			if (selectedCategoryId > 0)
			{
				TrySelectCategory(selectedCategoryId);
			}
		}

		/// <summary>
		/// Breadth-first map of CategoryId to IsExpanded for every tagged node; the untagged root
		/// is left out, and the map is empty before InitTree has run.
		/// </summary>
		private Dictionary<int, bool> GetExpandedState()
		{
			var ret = new Dictionary<int, bool>();

			if (rootNode == null) return ret;
			var queue = new Queue<System.Windows.Forms.TreeNode>();
			queue.Enqueue(rootNode);
			while (queue.Count > 0)
			{
				var currNode = queue.Dequeue();
				foreach (System.Windows.Forms.TreeNode child in currNode.Nodes)
					queue.Enqueue(child);
				if (currNode.Tag is CategoryCacheObject)
				{
					ret[((CategoryCacheObject)currNode.Tag).CategoryId] = currNode.IsExpanded;
				}
			}

			return ret;
		}
		/// <summary>
		/// Breadth-first over the tree; each tagged node whose state differs from the map, or from
		/// defaultState when its id is missing, is toggled once.
		/// </summary>
		private void SetExpandedState(Dictionary<int, bool> d, bool defaultState)
		{
			if (rootNode == null) return;
			var queue = new Queue<System.Windows.Forms.TreeNode>();
			queue.Enqueue(rootNode);
			while (queue.Count > 0)
			{
				var currNode = queue.Dequeue();
				foreach (System.Windows.Forms.TreeNode child in currNode.Nodes)
					queue.Enqueue(child);

				var ci = currNode.Tag as CategoryCacheObject;
				if (ci == null)
					continue;

				bool shouldBeExpanded = d.ContainsKey(ci.CategoryId) ? (bool)d[ci.CategoryId] : defaultState;
				if (currNode.IsExpanded != shouldBeExpanded)
					currNode.Toggle();
			}
		}

		/// <summary>
		/// Stored in this control's coordinates, because ItemDrag subtracts node bounds from it to
		/// place the drag image hotspot.
		/// </summary>
		private void ctrlTreeView_MouseDown(object sender, MouseEventArgs e)
		{
			this.m_dragStartPoint = PointToClient(Control.MousePosition);
		}

		/// <summary>
		/// Starts a category drag when the user may edit: selects the node and draws its icon and
		/// text into a bitmap used as the drag image. DoDragDrop blocks until the drop ends, and
		/// then the drag image is released. The bitmap is the drag data; DragOver and DragDrop tell
		/// a category drag from a product drag by the absence of a row list.
		/// </summary>
		private void ctrlTreeView_ItemDrag(object sender, ItemDragEventArgs e)
		{
			if (!Category.SecurityInstance.CanEditObject())
				return;

			// Get drag node and select it
			this.dragNode = (System.Windows.Forms.TreeNode)e.Item;
			ctrlTreeView.SelectedNode = dragNode;

			// Nodes whose image index is outside imageListTreeView are not dragged, since their
			// icon could not be drawn.
			if (dragNode == null || dragNode.ImageIndex < 0 || dragNode.ImageIndex >= imageListTreeView.Images.Count)
				return;

			//item move
			imageListDrag.Images.Clear();
			// Example: a node 120 wide with an indent of 19 gives a 139-wide bitmap and image. A
			// 300-wide node gives a 319-wide bitmap but a 256-wide image, as the image list is
			// capped at 256.
			imageListDrag.ImageSize = new Size(Math.Min(256, dragNode.Bounds.Size.Width + ctrlTreeView.Indent), dragNode.Bounds.Height);
			Bitmap bitmap = new Bitmap(dragNode.Bounds.Width + ctrlTreeView.Indent, dragNode.Bounds.Height);
			Graphics g = Graphics.FromImage(bitmap);
			g.DrawImage(imageListTreeView.Images[dragNode.ImageIndex], 0, 0);
			g.DrawString(dragNode.Text, ctrlTreeView.Font, new SolidBrush(ctrlTreeView.ForeColor), ctrlTreeView.Indent, 1);

			imageListDrag.Images.Add(bitmap);

			// Offset of the mouse from the node's top-left corner, shifted by the indent, so the
			// image stays where the node was grabbed.
			int deltaX = this.m_dragStartPoint.X + ctrlTreeView.Indent - dragNode.Bounds.Left;
			int deltaY = this.m_dragStartPoint.Y - dragNode.Bounds.Top;

			if (DragHelper.ImageList_BeginDrag(imageListDrag.Handle, 0, deltaX, deltaY))
			{
				ctrlTreeView.DoDragDrop(bitmap, DragDropEffects.Move);
				DragHelper.ImageList_EndDrag();
			}
		}

		/// <summary>
		/// Runs for both drag kinds. It highlights the node under the cursor, moves the drag image
		/// and sets the effect. Products may not be dropped on empty space or on the root. A
		/// category may not be dropped on itself, on one of its descendants, or under a node that
		/// has another child with the same bare name. Accepted drops clear the status bar and allow
		/// Move.
		/// </summary>
		private void ctrlTreeView_DragOver(object sender, DragEventArgs e)
		{
			if (!Category.SecurityInstance.CanEditObject())
				return;

			//while drag product list, TreeNode cannot be retrieved from DataGridViewRow type
			if (e.Data.GetDataPresent(typeof(List<DataGridViewRow>)))
			{
				dragNode = null;
			}

			Point formP = this.PointToClient(new Point(e.X, e.Y));
			System.Windows.Forms.TreeNode node1 = ctrlTreeView.GetNodeAt(ctrlTreeView.PointToClient(new Point(e.X, e.Y)));

			//Highlight drop label while dragging
			if (node1 != null && highlightedRect != node1.Bounds)
			{
				// The drag image is hidden while the old and new rectangles repaint, and a
				// translucent highlight (alpha 64) is then painted straight onto the tree's
				// window.
				DragHelper.ImageList_DragShowNolock(false);
				Rectangle oldRect = this.highlightedRect;
				this.highlightedRect = node1.Bounds;

				if (oldRect != Rectangle.Empty)
					ctrlTreeView.Invalidate(oldRect);
				ctrlTreeView.Invalidate(this.highlightedRect);
				ctrlTreeView.Refresh();

				Graphics g = Graphics.FromHwnd(ctrlTreeView.Handle);
				g.FillRectangle(new SolidBrush(Color.FromArgb(64, Color.FromKnownColor(KnownColor.Highlight))), this.highlightedRect);

				DragHelper.ImageList_DragShowNolock(true);
			}

			DragHelper.ImageList_DragMove(formP.X, formP.Y);


			// A product drag carries the grid's row list, not a node, which is why dragNode was
			// cleared above.
			bool productDrag = e.Data.GetDataPresent(typeof(List<DataGridViewRow>));
			if (productDrag)
			{
                //Can't put product to root category
			    if (node1 == null || node1 == rootNode)
			    {
			        if (ParentForm != null)
			            ((IFormWithStatusBar)ParentForm).ShowStatusbarText("Products must be placed within a product category");

			        e.Effect = DragDropEffects.None;
			        return;
			    }
			}
			else
			{
			    if (node1 == null || IsDescendantNodeOf(node1, this.dragNode))
			    {
			        e.Effect = DragDropEffects.None;
			        return;
			    }

			    //Check for category name duplication
			    foreach (System.Windows.Forms.TreeNode node in node1.Nodes)
			    {
			        if (node != dragNode && (GetRawCategoryName(node) == GetRawCategoryName(dragNode)))
			        {
			            if (ParentForm != null)
			                ((IFormWithStatusBar)ParentForm).ShowStatusbarText("Category with the same name already exists.");
			            e.Effect = DragDropEffects.None;
			            return;
			        }
			    }
			}

			if (ParentForm != null)
				((IFormWithStatusBar)ParentForm).ShowStatusbarText("");
			e.Effect = DragDropEffects.Move;
		}

		/// <summary>
		/// Tagged nodes give the cached name without the " (N)" suffix; untagged ones, such as the
		/// root or a node not yet saved, give their text.
		/// </summary>
		private string GetRawCategoryName(System.Windows.Forms.TreeNode node)
		{
			// if its a cat node, get the actual node name from the CategoryCacheObject, since the node text may include (N)
			if (node.Tag is CategoryCacheObject)
				return ((CategoryCacheObject)node.Tag).Name;
			else
				return node.Text;
		}



		/// <summary>
		/// True when a is b or b is any ancestor of a. Example: with C under B under A, asking
		/// about C and A checks B, then A, and returns true.
		/// </summary>
		private bool IsDescendantNodeOf(System.Windows.Forms.TreeNode a, System.Windows.Forms.TreeNode b)
		{
			if (a == b)
			{ return true; }
			for (System.Windows.Forms.TreeNode x = a; x.Parent != null; x = x.Parent)
			{
				if (x.Parent == b)
				{ return true; }
			}
			return false;
		}

		/// <summary>
		/// Product drop: gathers the products behind the dragged rows, requires them all to come
		/// from one category, runs a batch move and refreshes the item cache, counts and listing.
		/// Category drop: moves the node under the target and saves the synced tree. A
		/// DataHasChangedSinceLastRequest error is handled by CategoryDataConflictHandler.
		/// </summary>
		private void ctrlTreeView_DragDrop(object sender, DragEventArgs e)
		{
			if (!Category.SecurityInstance.CanEditObject())
				return;

			try
			{
                highlightedRect = Rectangle.Empty;

				if (e.Data.GetDataPresent(typeof(List<DataGridViewRow>)))
				{
					//item drag

					System.Windows.Forms.TreeNode dest = ctrlTreeView.GetNodeAt(ctrlTreeView.PointToClient(new Point(e.X, e.Y)));
					if (dest == null || dest == rootNode)
						return;
					int categoryId = ((CategoryCacheObject)dest.Tag).CategoryId;

					List<int> prodIds = new List<int>();
					int? expectedOriginalCategoryId = null;
					foreach (DataGridViewRow item in (List<DataGridViewRow>)e.Data.GetData(typeof(List<DataGridViewRow>)))
					{
						//the row may not exist anymore, because the product could have been moved already by another user
						ItemCacheObject prod = ctrlListingTable.GetObjectFromIndex(item.Index);
						if (prod != null)
						{
							// The first product fixes the expected source category; a different
							// category on a later product means the listing is out of date, and
							// the drop is aborted.
							if (expectedOriginalCategoryId == null)
							{
								expectedOriginalCategoryId = prod.CategoryId;
							}
							else if (expectedOriginalCategoryId != prod.CategoryId)
							{
								throw new OperationException("Categories are out of date","Someone else has moved the products in the meantime.  Please try again.");
							}
							
							prodIds.Add(prod.ProdId);
						}
					}
					// No dragged row resolved to a product, so there is nothing to move.
					if (prodIds == null || !expectedOriginalCategoryId.HasValue)
						return;

					// Passes the product ids, the source category shown in the grid and the target
					// category.
					CmdBatchUpdateItemsCategory cmd = new CmdBatchUpdateItemsCategory(prodIds, expectedOriginalCategoryId.Value, categoryId);
					cmd.Execute();

					// Refresh the cache
					ItemCacheListManager.Instance.UpdateCache();
					UpdateItemCounts(rootNode);
					ShowCurrentSelectNodeItemListing(ctrlTreeView.SelectedNode);
					ctrlTreeView.Focus();


				}
				else
				{
					//category drag

					DragHelper.ImageList_DragLeave(ctrlTreeView.Handle);
					System.Windows.Forms.TreeNode dest = ctrlTreeView.GetNodeAt(ctrlTreeView.PointToClient(new Point(e.X, e.Y)));
					//only work with TreeNode
					if (IsDescendantNodeOf(dest, dragNode))
						return;

					//add to new parent
					System.Windows.Forms.TreeNode oldParent = dragNode.Parent;
					if (oldParent == null)
						ctrlTreeView.Nodes.Remove(dragNode);
					else
						dragNode.Parent.Nodes.Remove(dragNode);

					dest.Nodes.Add(dragNode);

					//if moved to another spot, uncheck inactive if was cat
					if (dest != rootNode && !((CategoryCacheObject)dest.Tag).IsActive)
						GetCategoryFromNode(dragNode, catEditableList).IsActive = false;

					// Selects the former parent before saving, so RebuildTree reselects that
					// category.
					ctrlTreeView.SelectedNode = oldParent;
					dragNode = null;
					timer.Enabled = false;

					// true makes the save read the new parent from the moved node.
					SaveTreeToDB(true);
				}
			}
			catch (Exception exc)
			{
				StandardExceptionHandler eh = StandardExceptionHandler.NewInstance;
				eh.RegisterErrorHandler(ServerReturnedError.ErrorNumber.DataHasChangedSinceLastRequest,
                    CategoryDataConflictHandler);
				eh.HandleException(exc);
			}
		}

		/// <summary>
		/// Tells the user that another user moved the products first, reloads the item cache and
		/// counts, and reports the error as handled.
		/// </summary>
		protected UIConstants.ErrorHandlingStatus CategoryDataConflictHandler(ServerReturnedError error, Exception ex,
		                                                                        IRenrenexBusinessBase bo, object[] parameters)
		{
			DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Error,
				"Somebody else has already moved some of the products you are moving.  Please try again.");
			ItemCacheListManager.Instance.UpdateCache();
			UpdateItemCounts(rootNode);
			return UIConstants.ErrorHandlingStatus.ErrorHandled;
		}

		/// <summary>
		/// Shows the drag image at the cursor offset by the tree's position and starts the edge
		/// auto-scroll timer.
		/// </summary>
		private void ctrlTreeView_DragEnter(object sender, DragEventArgs e)
		{
			DragHelper.ImageList_DragEnter(ctrlTreeView.Handle, e.X - ctrlTreeView.Left, e.Y - ctrlTreeView.Top);
			timer.Enabled = true;
		}

		/// <summary>
		/// Repaints away any highlight, hides the drag image and stops auto-scroll when the cursor
		/// leaves the tree.
		/// </summary>
		private void ctrlTreeView_DragLeave(object sender, EventArgs e)
		{
			if (highlightedRect != Rectangle.Empty)
			{
				ctrlTreeView.Invalidate(highlightedRect);
				highlightedRect = Rectangle.Empty;
			}

			DragHelper.ImageList_DragLeave(ctrlTreeView.Handle);
			timer.Enabled = false;
		}

		/// <summary>
		/// During a move the tree shows the plain arrow, since the drag image already shows what is
		/// moving; other effects use the system drag cursors.
		/// </summary>
		private void ctrlTreeView_GiveFeedback(object sender, GiveFeedbackEventArgs e)
		{
			if (e.Effect == DragDropEffects.Move)
			{
				e.UseDefaultCursors = false;
				ctrlTreeView.Cursor = Cursors.Default;
			}
			else
				e.UseDefaultCursors = true;
		}

		/// <summary>
		/// Example: with a tree 565 high, a cursor at y 30 scrolls up, one at y 530 (above 515)
		/// scrolls down, and anything in between does nothing.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e)
		{
			if (IsDisposed)
				return;

			Point pt = PointToClient(Control.MousePosition);
			if (pt.Y < SCROLL_THRESHOLD)
			{
				//If top- scroll up
				ScrollUpOrDown(true, pt);
			}
			else if (pt.Y > ctrlTreeView.Size.Height - SCROLL_THRESHOLD)
			{
				ScrollUpOrDown(false, pt);
			}
		}

		/// <summary>
		/// Starts from the node under the cursor and steps up to 3 visible nodes in the chosen
		/// direction, stopping at the first or last node, then scrolls to it. Example: over the
		/// fifth visible node, scrolling up brings the second into view. Nothing happens when no
		/// node is under the cursor.
		/// </summary>
		private void ScrollUpOrDown(bool up, Point clientMousePosition)
		{
			System.Windows.Forms.TreeNode currNode = ctrlTreeView.GetNodeAt(clientMousePosition);
			System.Windows.Forms.TreeNode node = currNode;
			if (node == null)
				return;

			for (int i = 0; i < SCROLL_LINES; i++)
				if (up && node.PrevVisibleNode != null)
					node = node.PrevVisibleNode;
				else if (!up && node.NextVisibleNode != null)
					node = node.NextVisibleNode;

			ScrollToNode(node);
		}

		/// <summary>
		/// The drag image is hidden around the scroll and repaint so it is not painted into the
		/// scrolled content.
		/// </summary>
		private void ScrollToNode(System.Windows.Forms.TreeNode node)
		{
			if (node == null)
				return;
			DragHelper.ImageList_DragShowNolock(false);
			node.EnsureVisible();
			ctrlTreeView.Refresh();
			DragHelper.ImageList_DragShowNolock(true);
		}

		private void ctrlListingTable_SelectionChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// A single left click starts a drag of products: shift-click drags the range between the
		/// anchor and the clicked row, a plain click on a selected row drags the whole selection,
		/// and a plain click elsewhere selects and drags only that row. A double click opens the
		/// product when the user may view products. DoDragDrop blocks until the drop finishes.
		/// </summary>
		private void ctrlListingTable_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
		{
			//remember shift index to drag the correct range of objects
			//(don't overwrite it on a right click, which doesn't reset/change the shift selection index)
			int? oldShiftSelectionIndex = savedShiftSelectionIndex;
			// The anchor is cleared on every mouse down and set again only by a shift-click, so
			// repeated shift-clicks keep the same anchor.
			savedShiftSelectionIndex = null;


			if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.Clicks == 1)
			{
				bool shiftClick = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
				bool controlClick = (Control.ModifierKeys & Keys.Control) == Keys.Control;

				if (shiftClick)
				{
					List<DataGridViewRow> rows = new List<DataGridViewRow>();
					int firstSelectedRow = 0;
					if (ctrlListingTable.CurrentRow == null)
						;//just select the row at e.RowIndex
					else
					{
						if (oldShiftSelectionIndex != null)
							firstSelectedRow = (int)oldShiftSelectionIndex;
						else
							firstSelectedRow = ctrlListingTable.CurrentRow.Index;
					}
					savedShiftSelectionIndex = firstSelectedRow;

					// Takes both orders of the range. Example: anchor 2 and click 5 select rows 2
					// to 5; anchor 2 and click 1 select rows 1 and 2.
					for (int i = 0; i < ctrlListingTable.Rows.Count; i++)
						if (i >= firstSelectedRow && i <= e.RowIndex || i >= e.RowIndex && i <= firstSelectedRow)
							rows.Add(ctrlListingTable.Rows[i]);

					ctrlListingTable.ClearSelection();
					foreach (DataGridViewRow row in rows)
						row.Selected = true;

					ctrlListingTable.DoDragDrop(rows, DragDropEffects.Move);
				}
				else if (controlClick)
				{
				}
				else
				{
					//send hightlight infomation to treeview
					List<DataGridViewRow> rows = new List<DataGridViewRow>();

					// Clicking a row that is already selected keeps the multi-row selection, so
					// several rows can be dragged together.
					if (ctrlListingTable.Rows[e.RowIndex].Selected)
					{
						foreach (DataGridViewRow row in ctrlListingTable.SelectedRows)
							rows.Add(row);
					}
					else
					{
						ctrlListingTable.ClearSelection();
						ctrlListingTable.Rows[e.RowIndex].Selected = true;
						rows.Add(ctrlListingTable.Rows[e.RowIndex]);
					}

					ctrlListingTable.DoDragDrop(rows, DragDropEffects.Move);
				}
			}
			else if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.Clicks == 2)
			{
			    if (!Product.SecurityInstance.CanGetObject())
					return;

				ItemCacheObject item = ctrlListingTable.GetObjectFromIndex(e.RowIndex);
				if (item == null) return;

				// The opened product panel shows the item's details beside a partial listing.
				CtrlProduct itemPanel = (CtrlProduct)FmNewRootWindow.Instance.APIDoAction(FmNewRootWindow.SubmenuItem.I_NewProduct);
				itemPanel.ShowItem(item.ProdId, true, true);
				itemPanel.Show(ShowPanel.PartialListingWithDetails);
			}
		}

		private void bttnAdd_Click(object sender, EventArgs e)
		{
			HandleAdd();
		}

		/// <summary>
		/// The dialog is modal; the new category is created in its FormClosing handler, before the
		/// dialog is disposed.
		/// </summary>
		private void HandleAdd()
		{
			using (DlgProductCategoryNew dlg = new DlgProductCategoryNew())
			{
				dlg.FormClosing += DlgItemCategoryNew_FormClosing;
				dlg.ShowDialog(ParentForm);
			}
		}

		/// <summary>
		/// Adds the entered name as a child of the selected node, or of the root when nothing is
		/// selected. Blank or whitespace-only names are ignored, and names are compared exactly, so
		/// "tools" and "Tools" differ. After the save rebuilds the tree, the new category is found
		/// by name under the reselected node and selected.
		/// </summary>
		private void DlgItemCategoryNew_FormClosing(object sender, FormClosingEventArgs e)
		{
			string catName = ((DlgProductCategoryNew)sender).newCatText;

			if (catName == null || catName == "" || catName.Trim() == "")
				return;

			System.Windows.Forms.TreeNode selectedNode = ctrlTreeView.SelectedNode;
			if (selectedNode == null)
				selectedNode = rootNode;

			foreach (System.Windows.Forms.TreeNode node in selectedNode.Nodes)
			{
				// Cuts the text at the last " (" so a sibling shown as "Tools (4)" blocks a new
				// "Tools".
				string sibName = node.Text.Substring(0, node.Text.LastIndexOf(" (") >= 0 ? node.Text.LastIndexOf(" (") : node.Text.Length);
				if (node.Text == catName || sibName == catName)
				{
					PopupSiblingWithSameName();
					return;
				}
			}

			// The new node is untagged, so syncing during the save creates its Category through
			// AddNew.
			System.Windows.Forms.TreeNode newNode = selectedNode.Nodes.Add(catName);
			newNode.ImageIndex = 1;
			//save tree
			SaveTreeToDB(true);
			// The rebuild has replaced newNode, so the new category is found again by its cached
			// name.
			if (ctrlTreeView.SelectedNode != null)
			{
				ctrlTreeView.SelectedNode.Expand();
				foreach (System.Windows.Forms.TreeNode node in ctrlTreeView.SelectedNode.Nodes)
				{
					if (node.Tag is CategoryCacheObject && (node.Tag as CategoryCacheObject).Name == catName)
					{
						ctrlTreeView.SelectedNode = node;
						ctrlTreeView.Focus();
						break;
					}
				}
			}

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.Inv_ProductCategory,
                UsageTracker.Action.New);
		}

		private void bttnRemove_Click(object sender, EventArgs e)
		{
			HandleDelete();
		}

		/// <summary>
		/// Deleting marks the category inactive and saves with a destination for its products: the
		/// first active ancestor, or, when there is none, the deepest other category, after an
		/// OK/Cancel warning if it has active products. The root and categories with subcategories
		/// are refused with a message. The removed id is passed to TrySelectCategory, which changes
		/// nothing when the inactive category is no longer in the rebuilt tree.
		/// </summary>
		private void HandleDelete()
		{
			if (!Category.SecurityInstance.CanEditObject())
				return;

			System.Windows.Forms.TreeNode selectedNode = ctrlTreeView.SelectedNode;
			if (selectedNode == null)
				return;
			if (selectedNode == rootNode)
			{
                DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Info, "You cannot delete this category because it is a system category, not a product category.", true);
				return;
			}

			int? removeCatId = null;
			Category cat = GetCategoryFromNode(selectedNode, catEditableList);
			removeCatId = cat.CategoryId;



			if (!AllowRemoveCategory(selectedNode, cat))
				return;

			int? newCatId = GetFirstActiveAncestorId(selectedNode);
			if (newCatId == null)
			{
				//No category, then save to cat Id = oldest child (which is never the child in question)
				newCatId = GetDeepestNodeIdOtherThan(removeCatId);

				Category.CategoryInfo catInfo;
				// Only a category with active products needs the warning; Cancel stops before
				// anything is changed.
				if (Category.CategoryIdMap.TryGetValue(cat.CategoryId, out catInfo)
					&& catInfo.ActiveOnlyItemsList.Count > 0)
                    if (DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "OK", "Cancel",
						LanguageHelper.GetMessage("Products in this category will be moved to category {0}", null, CategoryCacheListManager.Instance.GetCategoryName(newCatId))) == PopupDialogResult.Cancel)
					{
						return;
					}
			}

			cat.IsActive = false;

			SaveTreeToDB(true, newCatId);

			TrySelectCategory(removeCatId.Value);

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.Inv_ProductCategory,
                UsageTracker.Action.Delete);
		}

		/// <summary>
		/// Climbs from the node towards the root and returns the first parent whose Category is
		/// active. A node directly under the root gives null, because the root maps to no Category.
		/// Example: under active A gives A's id.
		/// </summary>
		private int? GetFirstActiveAncestorId(System.Windows.Forms.TreeNode node)
		{
			// Look up from this location to the root to find a non-inactive parent.
			if (node.Parent == null)
				return null;


			Category parent = GetCategoryFromNode(node.Parent, catEditableList);
			if (parent == null)
				return null;
			else if (parent.IsActive)
				return parent.CategoryId;
			else
				return GetFirstActiveAncestorId(node.Parent);
		}
		/// <summary>
		/// Returns the id of the category at the greatest depth, skipping the given id, or null
		/// when the tree has no categories. Example: with root→A→B and root→C, the result is B;
		/// excluding B gives A, since C's equal depth does not beat the first one found.
		/// </summary>
		private int? GetDeepestNodeIdOtherThan(int? otherThan)
		{
			int dummy;
			var node = GetDeepestNodeHelper(rootNode, 0, otherThan, out dummy);
			if (node == null)
				return null;
			else
				return node.CategoryId;
		}
		/// <summary>
		/// Returns the deepest tagged node in this subtree and its depth through maxDepth. Ties
		/// keep the earlier node because the comparison is strict. Only the excluded node itself is
		/// skipped; its descendants can still be returned.
		/// </summary>
		private CategoryCacheObject GetDeepestNodeHelper(System.Windows.Forms.TreeNode node, int currentDepth, int? otherThan, out int maxDepth)
		{
			var ret = node.Tag as CategoryCacheObject;
			maxDepth = currentDepth;
			foreach (System.Windows.Forms.TreeNode child in node.Nodes)
			{
				int subMaxDepth;
				var candidate = GetDeepestNodeHelper(child, currentDepth + 1, otherThan, out subMaxDepth);
				if (candidate != null
					&& candidate.CategoryId != otherThan
					&& subMaxDepth > maxDepth)
				{
					ret = candidate;
					maxDepth = subMaxDepth;
				}
			}
			return ret;
		}

		/// <summary>
		/// The only rule checked is that the node has no child nodes in the tree; otherwise the
		/// user is told why and false is returned.
		/// </summary>
		private bool AllowRemoveCategory(System.Windows.Forms.TreeNode selectedNode, Category cat)
		{
			if (selectedNode.Nodes.Count > 0)
			{
				DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Info, "You cannot delete categories which have subcategories.", true);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Cancels the edit without edit rights. Otherwise the selected category node's text is
		/// replaced by its bare cached name so the edit box does not contain the " (N)" count. The
		/// root and unsaved nodes are left as they are.
		/// </summary>
		private void ctrlTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (!Category.SecurityInstance.CanEditObject())
			{
				e.CancelEdit = true;
				return;
			}
			//Protocol for editing nodes:
			//change original nodeName
			//make text a clean version
			//perform action
			//make text a new version

			System.Windows.Forms.TreeNode nodeEditt = ctrlTreeView.SelectedNode;
			if (nodeEditt == rootNode)
				return;

			//edits of new nodes will not get other nodes (tag is null)
			CategoryCacheObject oldCat = nodeEditt.Tag as CategoryCacheObject;
			if (oldCat == null)
				return;

			//Make the texts readable to TreeNode Label Edit
			nodeEditt.Text = oldCat.Name;
		}

		/// <summary>
		/// A null label means the edit produced no new text. A name used by a sibling, with or
		/// without its count, cancels the edit. Otherwise only the Category's name is changed and
		/// saved; the root and unmatched nodes give null and are not saved.
		/// </summary>
		private void ctrlTreeView_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
		{
			if (e.Node == null || e.Label == null)
				return;


			//check if has siblings with same name
			if (e.Node.Parent != null)
				foreach (System.Windows.Forms.TreeNode node in e.Node.Parent.Nodes)
				{
					string sibName = node.Text.Substring(0, node.Text.LastIndexOf(" (") >= 0 ? node.Text.LastIndexOf(" (") : node.Text.Length);
					if (node != e.Node && (node.Text == e.Label || sibName == e.Label))
					{
						e.CancelEdit = true;
						PopupSiblingWithSameName();
						return;
					}
				}
			//empty label will be catched by the TreeNodeLabelEdit

			Category cat = GetCategoryFromNode(e.Node, catEditableList);
			if (cat == null)
				return;
			cat.Name = e.Label;
			// No tree sync: while AfterLabelEdit runs, the node's Text still holds the old label,
			// so syncing would write the old name back.
			SaveTreeToDB(false);
		}

		private void PopupSiblingWithSameName()
		{
			DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Info, "Sorry, but a category with the same name already exists.");
		}

		/// <summary>
		/// Enter and F2 start a rename, Space expands or collapses the selected node, and other
		/// keys are left to the tree.
		/// </summary>
		private void ctrlTreeView_KeyDown(object sender, KeyEventArgs e)
		{
			if (ctrlTreeView.SelectedNode != null)
			{
				switch (e.KeyCode)
				{
					case Keys.Enter:
						HandleRename();
						break;
					case Keys.F2:
						HandleRename();
						break;
					case Keys.Space:
						ctrlTreeView.SelectedNode.Toggle();
						break;
					default: return;
				}
			}
		}

		/// <summary>
		/// Rejects empty or whitespace-only names with an error dialog and cancels the edit.
		/// </summary>
		private void ctrlTreeView_ValidateLabelEdit(object sender, ValidateLabelEditEventArgs e)
		{
			if (e.Label.Trim() == "")
			{
				DlgPopupDialog.ShowDialog(ParentForm, "The category name cannot be empty", "Label Edit Error",
					 MessageBoxButtons.OK, MessageBoxIcon.Error);
				e.Cancel = true;
			}
		}

		#region Listing

		/// <summary>
		/// Grid data errors are only logged: position as warnings, message and stack at debug
		/// level; the event arguments are left unchanged.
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

		private void renameToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HandleRename();
		}

		/// <summary>
		/// BeginEdit starts on the tree's selected node; BeforeLabelEdit checks the rights again.
		/// </summary>
		private void HandleRename()
		{
			if (Category.SecurityInstance.CanEditObject())
				ctrlTreeView.BeginEdit();
		}

		private void deleteCategoryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HandleDelete();
		}

		/// <summary>
		/// Part of ISecuredControl: all five editing controls are enabled only when the user may
		/// edit categories.
		/// </summary>
		public void RefreshUIFromSecurityRights()
		{
			bttnAdd.Enabled = Category.SecurityInstance.CanEditObject();
			addToolStripMenuItem.Enabled = Category.SecurityInstance.CanEditObject();
			bttnRemove.Enabled = Category.SecurityInstance.CanEditObject();
			renameToolStripMenuItem.Enabled = Category.SecurityInstance.CanEditObject();
			deleteCategoryToolStripMenuItem.Enabled = Category.SecurityInstance.CanEditObject();
		}

		private void addToolStripMenuItem_Click(object sender, EventArgs e)
		{
			HandleAdd();
		}

		/// <summary>
		/// Disposes the designer's component container before the base disposal.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}

			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip58 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip59 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip60 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip61 = new Skybound.VisualTips.VisualTip();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlProductCategory));
            Skybound.VisualTips.VisualTip visualTip62 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip63 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip64 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip65 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip66 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip67 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer3 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip68 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip69 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip70 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip71 = new Skybound.VisualTips.VisualTip();
			DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
			DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip72 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip73 = new Skybound.VisualTips.VisualTip();
            this.ctrlListingContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.columnsShownToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ctrlMainPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.imageListTreeView = new System.Windows.Forms.ImageList(this.components);
            this.bttnRemove = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnAdd = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.imageListDrag = new System.Windows.Forms.ImageList(this.components);
            this.categoryNodeContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.addToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.renameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCategoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.ctrlTreeView = new CtrlTreeView();
            this.ctrlListingTable = new Renrenex.Rapid.Base.RenrenexDataGridViewWithItemCacheListing();
            this.IsActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.ctrlListingContextMenuStrip.SuspendLayout();
            this.categoryNodeContextMenu.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ctrlListingTable.BeginInit();
            this.SuspendLayout();
            // 
            // ctrlListingContextMenuStrip
            // 
            this.ctrlListingContextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(165)))), ((int)(((byte)(209)))), ((int)(((byte)(114)))));
            this.ctrlListingContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.columnsShownToolStripMenuItem,
            this.toolStripSeparator1});
            this.ctrlListingContextMenuStrip.Name = "contextMenuStrip1";
            this.ctrlListingContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlListingContextMenuStrip.Size = new System.Drawing.Size(174, 32);
            this.visualTipProvider1.SetVisualTip(this.ctrlListingContextMenuStrip, visualTip58);
            // 
            // columnsShownToolStripMenuItem
            // 
            this.columnsShownToolStripMenuItem.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.columnsShownToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.columnsShownToolStripMenuItem.Name = "columnsShownToolStripMenuItem";
            this.columnsShownToolStripMenuItem.Size = new System.Drawing.Size(173, 22);
            this.columnsShownToolStripMenuItem.Text = "Columns Shown";
            this.visualTipProvider1.SetVisualTip(this.columnsShownToolStripMenuItem, visualTip59);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.ForeColor = System.Drawing.Color.Gray;
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(170, 6);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator1, visualTip60);
            // 
            // ctrlMainPanel
            // 
            this.ctrlMainPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.ctrlMainPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMainPanel.BorderColor = System.Drawing.Color.Gray;
            this.ctrlMainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainPanel.Name = "ctrlMainPanel";
            this.ctrlMainPanel.Padding = new System.Windows.Forms.Padding(7, 13, 7, 19);
            this.ctrlMainPanel.Size = new System.Drawing.Size(1014, 622);
            this.ctrlMainPanel.StickyParent = null;
            this.ctrlMainPanel.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlMainPanel, visualTip61);
            // 
            // imageListTreeView
            // 
            this.imageListTreeView.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTreeView.ImageStream")));
            this.imageListTreeView.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTreeView.Images.SetKeyName(0, "i600_folder_parent_16.png");
            this.imageListTreeView.Images.SetKeyName(1, "i600_folder_siblings_16.png");
            this.imageListTreeView.Images.SetKeyName(2, "i600_folder_children_16.png");
            // 
            // bttnRemove
            // 
            this.bttnRemove.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnRemove.AutoEllipsis = true;
            this.bttnRemove.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnRemove.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnRemove.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnRemove.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnRemove.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnRemove.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnRemove.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnRemove.Location = new System.Drawing.Point(168, 585);
            this.bttnRemove.Name = "bttnRemove";
            this.bttnRemove.OverriddenSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(68, 21));
            this.bttnRemove.Size = new System.Drawing.Size(68, 21);
            this.bttnRemove.TabIndex = 1;
            this.bttnRemove.Text = "&Remove";
            this.bttnRemove.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bttnRemove.UseVisualStyleBackColor = true;
            visualTip62.Text = "Delete the currently selected category.";
            this.visualTipProvider1.SetVisualTip(this.bttnRemove, visualTip62);
            this.bttnRemove.Click += new System.EventHandler(this.bttnRemove_Click);
            // 
            // bttnAdd
            // 
            this.bttnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bttnAdd.AutoEllipsis = true;
            this.bttnAdd.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.bttnAdd.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.bttnAdd.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.bttnAdd.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.bttnAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bttnAdd.Font = new System.Drawing.Font("Arial", 9F);
            this.bttnAdd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnAdd.Location = new System.Drawing.Point(94, 585);
            this.bttnAdd.Name = "bttnAdd";
            this.bttnAdd.OverriddenSize = new System.Nullable<System.Drawing.Size>(new System.Drawing.Size(68, 21));
            this.bttnAdd.Size = new System.Drawing.Size(68, 21);
            this.bttnAdd.TabIndex = 0;
            this.bttnAdd.Text = "&Add";
            this.bttnAdd.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.bttnAdd.UseVisualStyleBackColor = true;
            visualTip63.Text = "Add a new product category within the currently selected category.";
            this.visualTipProvider1.SetVisualTip(this.bttnAdd, visualTip63);
            this.bttnAdd.Click += new System.EventHandler(this.bttnAdd_Click);
            // 
            // imageListDrag
            // 
            this.imageListDrag.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListDrag.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListDrag.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // categoryNodeContextMenu
            // 
            this.categoryNodeContextMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            this.categoryNodeContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addToolStripMenuItem,
            this.renameToolStripMenuItem,
            this.deleteCategoryToolStripMenuItem});
            this.categoryNodeContextMenu.Name = "currentQtyContextMenu";
            this.categoryNodeContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.categoryNodeContextMenu.Size = new System.Drawing.Size(118, 70);
            this.visualTipProvider1.SetVisualTip(this.categoryNodeContextMenu, visualTip64);
            // 
            // addToolStripMenuItem
            // 
            this.addToolStripMenuItem.Name = "addToolStripMenuItem";
            this.addToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.addToolStripMenuItem.Text = "&Add";
            this.visualTipProvider1.SetVisualTip(this.addToolStripMenuItem, visualTip65);
            this.addToolStripMenuItem.Click += new System.EventHandler(this.addToolStripMenuItem_Click);
            // 
            // renameToolStripMenuItem
            // 
            this.renameToolStripMenuItem.Name = "renameToolStripMenuItem";
            this.renameToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.renameToolStripMenuItem.Text = "&Rename";
            this.visualTipProvider1.SetVisualTip(this.renameToolStripMenuItem, visualTip66);
            this.renameToolStripMenuItem.Click += new System.EventHandler(this.renameToolStripMenuItem_Click);
            // 
            // deleteCategoryToolStripMenuItem
            // 
            this.deleteCategoryToolStripMenuItem.Name = "deleteCategoryToolStripMenuItem";
            this.deleteCategoryToolStripMenuItem.Size = new System.Drawing.Size(117, 22);
            this.deleteCategoryToolStripMenuItem.Text = "&Delete";
            this.visualTipProvider1.SetVisualTip(this.deleteCategoryToolStripMenuItem, visualTip67);
            this.deleteCategoryToolStripMenuItem.Click += new System.EventHandler(this.deleteCategoryToolStripMenuItem_Click);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer3.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(177)))), ((int)(((byte)(255)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer3;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Default;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrlTreeView);
            this.splitContainer1.Panel1.Controls.Add(this.bttnRemove);
            this.splitContainer1.Panel1.Controls.Add(this.bttnAdd);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel1, visualTip68);
            this.splitContainer1.Panel1MinSize = 151;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.ctrlListingTable);
            this.visualTipProvider1.SetVisualTip(this.splitContainer1.Panel2, visualTip69);
            this.splitContainer1.Size = new System.Drawing.Size(1014, 622);
            this.splitContainer1.SplitterDistance = 237;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 5;
            this.visualTipProvider1.SetVisualTip(this.splitContainer1, visualTip70);
            // 
            // ctrlTreeView
            // 
            this.ctrlTreeView.AllowDrop = true;
            this.ctrlTreeView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlTreeView.BackColor = System.Drawing.Color.White;
            this.ctrlTreeView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlTreeView.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.ctrlTreeView.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTreeView.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlTreeView.HideSelection = false;
            this.ctrlTreeView.ImageIndex = 0;
            this.ctrlTreeView.ImageList = this.imageListTreeView;
            this.ctrlTreeView.Location = new System.Drawing.Point(8, 16);
            this.ctrlTreeView.Name = "ctrlTreeView";
            this.ctrlTreeView.SelectedImageIndex = 0;
            this.ctrlTreeView.Size = new System.Drawing.Size(228, 565);
            this.ctrlTreeView.TabIndex = 0;
            visualTip71.Text = "Hint: You can rearrange categories and items by dragging and dropping.";
            this.visualTipProvider1.SetVisualTip(this.ctrlTreeView, visualTip71);
            this.ctrlTreeView.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.ctrlTreeView_GiveFeedback);
            this.ctrlTreeView.DragLeave += new System.EventHandler(this.ctrlTreeView_DragLeave);
            this.ctrlTreeView.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ctrlTreeView_AfterLabelEdit);
            this.ctrlTreeView.DragDrop += new System.Windows.Forms.DragEventHandler(this.ctrlTreeView_DragDrop);
            this.ctrlTreeView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ctrlTreeView_MouseDown);
            this.ctrlTreeView.DragEnter += new System.Windows.Forms.DragEventHandler(this.ctrlTreeView_DragEnter);
            this.ctrlTreeView.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.ctrlTreeView_NodeMouseClick);
            this.ctrlTreeView.BeforeLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.ctrlTreeView_BeforeLabelEdit);
            this.ctrlTreeView.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ctrlTreeView_KeyDown);
            this.ctrlTreeView.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.ctrlTreeView_ItemDrag);
            this.ctrlTreeView.DragOver += new System.Windows.Forms.DragEventHandler(this.ctrlTreeView_DragOver);
            // 
            // ctrlListingTable
            // 
            this.ctrlListingTable.AllowUserToAddRows = false;
            this.ctrlListingTable.AllowUserToDeleteRows = false;
            this.ctrlListingTable.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlListingTable.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.ctrlListingTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlListingTable.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.ctrlListingTable.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.ctrlListingTable.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.ctrlListingTable.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ctrlListingTable.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(141)))), ((int)(((byte)(217)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.ctrlListingTable.ColumnHeadersHeight = 50;
            this.ctrlListingTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.ctrlListingTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsActive,
            this.itemTypeDataGridViewTextBoxColumn,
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
            this.ctrlListingTable.ColumnSettingsManager = null;
            this.ctrlListingTable.ColumnSettingsTableName = "INV_Category_ProductList";
            this.ctrlListingTable.CustomActive = true;
            this.ctrlListingTable.CustomReadOnly = true;
            this.ctrlListingTable.EnableHeadersVisualStyles = false;
            this.ctrlListingTable.FilteredSortList = null;
            this.ctrlListingTable.GridColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
            this.ctrlListingTable.Location = new System.Drawing.Point(0, 16);
            this.ctrlListingTable.LossSelectionOnUnfocus = false;
            this.ctrlListingTable.Name = "ctrlListingTable";
            this.ctrlListingTable.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.ctrlListingTable.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.ctrlListingTable.RowHeadersVisible = false;
            this.ctrlListingTable.RowHeadersWidth = 25;
            this.ctrlListingTable.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(244)))), ((int)(((byte)(255)))));
            dataGridViewCellStyle8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.Color.White;
            this.ctrlListingTable.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.ctrlListingTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlListingTable.ShowGridBorder = false;
            this.ctrlListingTable.Size = new System.Drawing.Size(765, 590);
            this.ctrlListingTable.StandardTab = true;
            this.ctrlListingTable.TabIndex = 0;
            this.ctrlListingTable.VirtualMode = true;
            visualTip72.Text = "Hint: You can move items to another category folder by dragging and dropping.";
            this.visualTipProvider1.SetVisualTip(this.ctrlListingTable, visualTip72);
            this.ctrlListingTable.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.ctrlListingTable_CellMouseDown);
            this.ctrlListingTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlListingTable_DataError);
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
            this.itemTypeDataGridViewTextBoxColumn.Visible = false;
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
            // CtrlProductCategory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.ctrlMainPanel);
            this.Name = "CtrlProductCategory";
            this.Size = new System.Drawing.Size(1014, 622);
            this.visualTipProvider1.SetVisualTip(this, visualTip73);
            this.ctrlListingContextMenuStrip.ResumeLayout(false);
            this.categoryNodeContextMenu.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctrlListingTable.EndInit();
            this.ResumeLayout(false);

		}
		#endregion


        /// <summary>
        /// Explicit ISecuredControl member that forwards to the control's own disposed state.
        /// </summary>
        bool ISecuredControl.IsDisposed
        {
            get { return base.IsDisposed; }
        }
    }
}
