/*
 * Drives the stock, history and options side of the product detail form: it loads current stock
 * and history into grids and lets the user edit quantities per location. GetCurrentStock stores
 * the loaded inventory in _InitialInventory and copies it into an editable _CurrentQtyAdjustment
 * bound to the quantity grid. GetStockAdjustmentDelta compares the two per location, and
 * DoStockTransfer turns such deltas into transfer lines that pair decreases with increases.
 * RebindProduct is the central refresh: it swaps in a product, reloads stock and history, then
 * reapplies security, edition and attachment state. The rest applies security rights, company
 * options and shortcut-key visibility, and decides whether navigating away needs a save prompt.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using System.ComponentModel;
using System.Drawing;
using Csla.Validation;


namespace Renrenex.Rapid.Module
{
  public partial class CtrlProductForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, ISecuredControl, IControlByOptions, IGetCurrentObject, IControlByEdition, ISavedWithNewObject
  {


    #region Declarations
    /// <summary>
    /// Snapshot of inventory taken by GetCurrentStock, or an empty list if that load failed.
    /// GetStockAdjustmentDelta subtracts it from the edited quantities; while it is null the delta
    /// is always empty.
    /// </summary>
    private ItemInventoryList _InitialInventory;
    /// <summary>
    /// Editable per-location quantities bound to the current-quantity grid. It starts as a copy of
    /// the initial inventory, and the ErrorsCleared setter reads its validation errors.
    /// </summary>
    private CurrentQtyAdjustment _CurrentQtyAdjustment;
    #endregion

    #region Set/Get Item's infomation

    /// <summary>
    /// Saves only when the requested state differs from the product's current state. RebindProduct
    /// passes the product's own IsActive, so that call never saves and only refreshes the activate
    /// UI.
    /// </summary>
    public void ActivateRecord(bool isActive)
    {
      if (_Product.IsActive != isActive)
      {
        BaseUserControl.SaveStatus result = SaveRecord(
            new BaseUserControl.PreSaveOperation(this.PreSaveOperationActivate),
            isActive,
            new BaseUserControl.SaveMessages(
                isActive ? "Activating Product..." : "Deactivating Product...",
                "Product was not changed.  No saving occurred!",
                LanguageHelper.GetMessage(isActive ? "{0} Activated!" : "{0} Deactivated!", "Product"),
                LanguageHelper.GetMessage("{0} Product Failed.  Changes are NOT saved.  Please try again.", isActive ? "Activating" : "Deactivating")
            ), false, false
        );

        // Usage is recorded only after a successful save, so unchanged or failed saves leave no
        // tracked action.
        if (result == BaseUserControl.SaveStatus.Saved)
        {
          UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_Product, isActive ? UsageTracker.Action.Activate : UsageTracker.Action.Deactivate);
        }
      }

      // Uses the product's state after the save attempt rather than the requested value, so a
      // failed save leaves the UI showing the unchanged state.
      RefreshActivateUI(_Product.IsActive);
    }

    /// <summary>
    /// Besides storing the flag, the setter pushes the adjustment's error text for its line list
    /// onto the quantity grid through the IDataErrorInfo indexer. The grid error therefore follows
    /// the adjustment's current validation state.
    /// </summary>
    public bool ErrorsCleared
    {
      set
      {
        errorsCleared = value;
        if (_CurrentQtyAdjustment != null)
        {
          errorProvider2.SetError(ctrlCurrentQuantityTable, ((IDataErrorInfo)_CurrentQtyAdjustment)["CurrentQtyAdjustmentLineList"]);
        }
      }
      get
      {
        return errorsCleared;
      }
    }

    /// <summary>
    /// Returns the inventory as of the point this form was shown or the form was last saved.
    /// Is used to determine if the product's stock has changed since the last save.
    /// </summary>
    public ItemInventoryList InitialInventory
    {
      get { return _InitialInventory; }
      set { _InitialInventory = value; }
    }

    /// <summary>
    /// True when the deltas sum to exactly zero, meaning every unit removed somewhere is added
    /// somewhere else. For example, {A: -5, B: +3, C: +2} sums to 0 and passes, while an empty
    /// dictionary also sums to 0 and passes.
    /// </summary>
    private static bool CanDoStockTransfer(Dictionary<LocationStruct, decimal> d)
    {
      decimal deltaTotal = 0;
      foreach (decimal l in d.Values)
      {
        deltaTotal += l;
      }
      return deltaTotal == 0;
    }

    /// <summary>
    /// Splits the deltas into sources, the negative entries stored as positive amounts, and
    /// destinations, the positive entries. Each destination is then filled greedily from the head
    /// of the source list, in dictionary enumeration order.
    /// </summary>
    private static StockTransfer DoStockTransfer(int prodId, Dictionary<LocationStruct, decimal> d)
    {
      StockTransfer transfer = StockTransfer.NewStockTransfer();
      List<LocationAndQuantity> sources = new List<LocationAndQuantity>();
      List<LocationAndQuantity> dests = new List<LocationAndQuantity>();
      foreach (LocationStruct s in d.Keys)
      {
        if (d[s] > 0)
        {
          dests.Add(new LocationAndQuantity(s, d[s]));
        }
        else
        {
          sources.Add(new LocationAndQuantity(s, -d[s]));
        }
      }
      decimal amountToMove;
      StockTransferLine l;
      // Worked example: with A -5, B +3 and C +2, B takes 3 from A, leaving A at 2. C then takes 2
      // from A, A is exhausted and removed, and the transfer ends with two lines.
      foreach (LocationAndQuantity las in dests)
      {
        amountToMove = las.Quantity;
        while (amountToMove > 0)
        {
          // If the sources run out before a destination is filled, the lines built so far are
          // returned and the remaining destination quantity gets no line. This happens when the
          // positive deltas outweigh the negative ones.
          if (sources.Count == 0)
          {
            return transfer;
          }
          // The amount moved is the smaller of what this destination still needs and what the head
          // source still holds.
          decimal moved = amountToMove;
          if (sources[0].Quantity < moved)
          {
            moved = sources[0].Quantity;
          }
          //Houston, this is where you need a transfer line...
          l = transfer.StockTransferLineList.AddNew();
          l.ProdId = prodId;
          l.FromLocationId = sources[0].Location.LocationId;
          l.FromSublocation = sources[0].Location.Sublocation;
          l.ToLocationId = las.Location.LocationId;
          l.ToSublocation = las.Location.Sublocation;
          l.Quantity = moved;
          //We now need to update the amount that we have left
          sources[0].Quantity -= moved;
          if (sources[0].Quantity == 0)
          {
            sources.RemoveAt(0);
          }
          amountToMove -= moved;
        }
      }
      return transfer;
    }

    /// <summary>
    /// Generates a dictionary whose keys are LocationStrucs and whose values are decimals.
    /// The decimals correspond to the difference between the "initial inventory" of the form and the ctrlCurrentQuantity in the control as of
    /// the point that it was called.  Positive quantities indicate that more stock needs to be added to a location/sublocation, and 
    /// negative deltas indicate that stock should be subtracted.
    /// 
    /// Note:  The sum of all deltas should always add up to zero.
    /// </summary>
    /// <returns></returns>
    private Dictionary<LocationStruct, decimal> GetStockAdjustmentDelta()
    {

      // Keyed by location and sublocation, so inventory rows and adjustment lines with the same
      // key add into one entry.
      Dictionary<LocationStruct, decimal> d = new Dictionary<LocationStruct, decimal>();

      //Get the stock at load time...
      ItemInventoryList iil = this._InitialInventory;
      // With no snapshot, an empty result is returned, so PromptOrAutoSave sees no stock change.
      if (iil == null)
      {
        return d;
      }
      LocationStruct ls;
      foreach (var i in iil)
      {
        ls = new LocationStruct(i.LocationId, i.Sublocation);
        // Non-positive location ids and special locations are skipped on both the snapshot and the
        // edited side, so they never contribute to a delta.
        if (ls.LocationId <= 0 || Renrenex.Rapid.Module.Location.IsSpecialLocation(ls.LocationId))
        {
          continue;
        }
        if (!d.ContainsKey(ls))
        {
          d[ls] = 0;
        }
        // Snapshot quantities are subtracted here and edited quantities added below, giving edited
        // minus initial. Example: initial A=10 and edited A=7, B=3 give A -3 and B +3.
        d[ls] -= i.Quantity;
      }

      //will probably have already called an "EndEdit" to this to make sure all new uncommitted lines are already here...
      CurrentQtyAdjustmentLineList cqal = currentQtyAdjustmentLineListBindingSource.DataSource as CurrentQtyAdjustmentLineList;
      foreach (var cq in cqal)
      {
        ls = new LocationStruct(cq.LocationId, cq.Sublocation);
        if (ls.LocationId <= 0 || Renrenex.Rapid.Module.Location.IsSpecialLocation(ls.LocationId))
        {
          continue;
        }
        if (!d.ContainsKey(ls))
        {
          d[ls] = 0;
        }
        d[ls] += cq.Quantity;
      }

      //Now we need to clear out anything that has a delta of zero so we don't keep track of useless data
      List<LocationStruct> l = new List<LocationStruct>();
      foreach (LocationStruct t in d.Keys)
      {
        if (d[t] == 0)
        {
          l.Add(t);
        }
      }
      foreach (LocationStruct t in l)
      {
        d.Remove(t);
      }

      // Only non-zero deltas remain, so a Count of zero means the grid matches the snapshot at
      // every counted location.
      return d;



    }
    #endregion

    /// <summary>
    /// Removing rows can change which remaining rows are editable, so read-only state is worked out
    /// again.
    /// </summary>
    private void ctrlCurrentQuantityTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      UpdateTableCellsEnabled();
    }


    /// <summary>
    /// Visibility changes can rebuild grid rows, so per-row read-only state is applied again.
    /// </summary>
    private void ctrlCurrentQuantityTable_VisibleChanged(object sender, EventArgs e)
    {
      UpdateTableCellsEnabled();
    }

    /// <summary>
    /// The grid is editable only when the user may both edit stock adjustments and view current
    /// stock. Missing either right makes the whole grid read-only and skips the per-row pass.
    /// </summary>
    private void UpdateTableCellsEnabled()
    {
      if (!CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_AdjustStock_Edit)
         || !CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CurrentStock_View))
      {
        ctrlCurrentQuantityTable.CustomReadOnly = true;
        return;
      }

      ctrlCurrentQuantityTable.CustomReadOnly = false;

      //--disable QOH
      if (ctrlCurrentQuantityTable.Enabled && !ctrlCurrentQuantityTable.CustomReadOnly)
      {
        // Each bound row's editability comes from its line's EnableEditing flag. Rows without a
        // bound item, such as the new-row placeholder, are left unchanged.
        foreach (DataGridViewRow row in this.ctrlCurrentQuantityTable.Rows)
        {
          if (row.DataBoundItem != null)
          {
            CurrentQtyAdjustmentLine cqal = (CurrentQtyAdjustmentLine)row.DataBoundItem;
            row.ReadOnly = !cqal.EnableEditing;
          }
        }
      }
    }



    /// <summary>
    /// Replaced wholesale by GetCurrentStock on each reload, so any outside reference to an older
    /// instance stops reflecting the grid.
    /// </summary>
    public CurrentQtyAdjustment CurrentQtyAdjustment
    {
      get { return this._CurrentQtyAdjustment; }
      set { _CurrentQtyAdjustment = value; }
    }

    /// <summary>
    /// Will set the current stock on hand, on order, on hold, etc., including the display of the detailed per-entity, per-location, 
    /// per-sublocation breakdown of current stock.
    /// </summary>
    public void GetCurrentStock()
    {
      try
      {
        decimal totalSold, totalOnOrder, totalStockOnHand;
        // A single call returns both the per-location list and the totals. The same list becomes
        // the snapshot, so later deltas compare against exactly what was loaded here.
        ItemInventoryList lst = ItemInventoryList.GetFromStoredProcedureWithSummary(_Product.ProdId, false, out totalStockOnHand, out totalSold, out totalOnOrder);
        this._InitialInventory = lst;
        InPlaceSortedBindingList<ItemInventory> listToSortable = new InPlaceSortedBindingList<ItemInventory>(lst);
        //The next line is here in case we decide to do an "untyped" datagrid and don't already have a dgv with itemInventoryListBindingSource as the datasource"
        itemInventoryListBindingSource.DataSource = null;
        itemInventoryListBindingSource.DataSource = listToSortable;
        ctrlQuantityOnHand.Value = totalStockOnHand;
        ctrlQuantityOnHand2.Value = totalStockOnHand;
        ctrlQuantitySold.Value = totalSold;
        ctrlQuantityOnOrder.Value = totalOnOrder;
        // Available is on hand minus sold. For example, 20 on hand and 5 sold shows 15.
        ctrlQuantityAvailable.Value = (totalStockOnHand - totalSold);

        //Now the quantity adjustment...
        CurrentQtyAdjustment cqa = CurrentQtyAdjustment.NewCurrentQtyAdjustment();
        // List-changed events are turned off while the lines are filled, so bound listeners do not
        // react to each added line; they are turned back on before the default location step.
        cqa.CurrentQtyAdjustmentLineList.RaiseListChangedEvents = false;
        cqa.ProdId = _Product.ProdId;
        CurrentQtyAdjustmentLine line;
        // Each inventory row becomes one adjustment line with the same location, sublocation and
        // quantity. Before any edit, every row-backed location therefore has a zero delta.
        foreach (var itemInventory in listToSortable)
        {
          line = cqa.CurrentQtyAdjustmentLineList.AddNew();
          line.LocationId = itemInventory.LocationId;
          line.Sublocation = itemInventory.Sublocation;
          line.Quantity = itemInventory.Quantity;
        }
        cqa.CurrentQtyAdjustmentLineList.RaiseListChangedEvents = true;
        // Runs after the copy, so the loaded lines are already in the list when the default
        // location is checked.
        EnsureCurrentQuantityIncludesDefaultLocation(cqa);
        // The field is assigned before the binding sources switch over, so handlers fired by
        // rebinding see the new adjustment.
        this._CurrentQtyAdjustment = cqa;
        currentQtyAdjustmentBindingSource.DataSource = cqa;
        currentQtyAdjustmentLineListBindingSource.DataSource = null;
        currentQtyAdjustmentLineListBindingSource.DataSource = cqa.CurrentQtyAdjustmentLineList;
      }
      catch (System.Exception ex)
      {
        // On failure the snapshot becomes empty, so every quantity later entered in the grid
        // counts as added stock in the delta. The error is logged but not shown to the user.
        InitialInventory = new ItemInventoryList();
        _CurrentQtyAdjustment = CurrentQtyAdjustment.NewCurrentQtyAdjustment();
        EnsureCurrentQuantityIncludesDefaultLocation(_CurrentQtyAdjustment);
        currentQtyAdjustmentBindingSource.DataSource = _CurrentQtyAdjustment;
        currentQtyAdjustmentLineListBindingSource.DataSource = null;
        currentQtyAdjustmentLineListBindingSource.DataSource = _CurrentQtyAdjustment.CurrentQtyAdjustmentLineList;
        log.Error("Error fetching current stock", ex);
      }

      // Runs on both the success and the failure path, so the grid's read-only state always
      // matches the freshly bound lines.
      UpdateTableCellsEnabled();
    }

    private void EnsureCurrentQuantityIncludesDefaultLocation()
    {
      EnsureCurrentQuantityIncludesDefaultLocation(_CurrentQtyAdjustment);
    }

    /// <summary>
    /// The location comes from the product's default, then the user's default, then the global
    /// default. The sublocation always comes from the product.
    /// </summary>
    private void EnsureCurrentQuantityIncludesDefaultLocation(CurrentQtyAdjustment cqa)
    {
      if (cqa == null)
      {
        return;
      }
      cqa.EnsureIncludeLocation(
        _Product.DefaultLocationId ?? (UserCacheListManager.Instance.GetUserDefaultLocationId() ?? GlobalDefaults.Instance.DefaultLocationId),
        _Product.DefaultSublocation);
    }

    public void GetTransactionHistory()
    {
      try
      {
        // On failure the error is only logged and the grid keeps whatever source it had before.
        ItemTransactionHistoryList lst = ItemTransactionHistoryList.GetFromStoredProcedure(_Product.ProdId);
        InPlaceSortedBindingList<ItemTransactionHistory> listToSortable = new InPlaceSortedBindingList<ItemTransactionHistory>(lst);
        //The next line is here in case we decide to do an "untyped" datagrid and don't already have a dgv with itemTransactionHistoryListBindingSource as the datasource"
        itemTransactionHistoryListBindingSource.DataSource = null;
        itemTransactionHistoryListBindingSource.DataSource = listToSortable;
      }
      catch (System.Exception ex)
      {
        log.Error("Error fetching transaction history", ex);
      }
    }

    public void GetOrderHistory()
    {
      try
      {
        // Same pattern as the transaction history: a sortable wrapper, a reset binding, and
        // failures that are logged only.
        ItemOrderHistoryList lst = ItemOrderHistoryList.GetFromStoredProcedure(_Product.ProdId);
        InPlaceSortedBindingList<ItemOrderHistory> listToSortable = new InPlaceSortedBindingList<ItemOrderHistory>(lst);
        //The next line is here in case we decide to do an "untyped" datagrid and don't already have a dgv with ItemOrderHistoryListBindingSource as the datasource"
        itemOrderHistoryListBindingSource.DataSource = null;
        itemOrderHistoryListBindingSource.DataSource = listToSortable;
      }
      catch (System.Exception ex)
      {
        log.Error("Error fetching transaction history", ex);
      }
    }

    #region Image control

    private void pictureManager_OnPictureSelectedByUser()
    {
      // Only the selected picture is recorded on the product here; nothing is persisted by this
      // handler.
      _Product.UpdatePicture = pictureManager.Picture;
    }

    #endregion Image control

    #region Attachments

    private void bttnAttachment_Click(object sender, EventArgs e)
    {
      // The menu shortcut comes through here as well, so the button's Enabled state gates both.
      if (!bttnAttachment.Enabled) return;

      try
      {
        using (FmAttachment form = new FmAttachment(_Product, _Product.ProductAttachmentList, ColorSchemeConstants.InventoryModuleTheme, AccessRights.INV_Product_Edit))
        {
          // The count on the button is refreshed when the dialog closes.
          form.FormClosed += FormClosedEventHandler_FormClosed;
          form.ShowDialog(this.ParentForm);
        }
      }
      catch (Exception ex)
      {
        StandardExceptionHandler.PublicInstance.HandleException(ex);
      }
    }

    /// <summary>
    /// Hooked up by bttnAttachment_Click just before the dialog is shown.
    /// </summary>
    private void FormClosedEventHandler_FormClosed(object sender, FormClosedEventArgs e)
    {
      RefreshAttachmentDisplay();
    }

    private void RefreshAttachmentDisplay()
    {
      // Pending attachment updates are counted when present, else the saved list. For example, 3
      // attachments show "Attachment (3)" and none shows just the label.
      int count = _Product.UpdateAttachments != null ? _Product.UpdateAttachments.Count : _Product.ProductAttachmentList.Count;
      bttnAttachment.Text = LanguageHelper.GetResource("Attachment");
      if (count > 0)
      {
        bttnAttachment.Text += " (" + count + ")";
      }
    }

    /// <summary>
    /// Goes through the button handler so the Enabled check applies to the menu item too.
    /// </summary>
    private void addAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bttnAttachment_Click(sender, e);
    }

    #endregion Attachments



    /// <summary>
    /// Buttons are enabled first and list-changed events turned back on before the data reloads,
    /// which need the new ProdId. Security and edition are applied last, so they can disable what
    /// was enabled above. The picture loads after layout resumes.
    /// </summary>
    private void RebindProduct(Product product)
    {
      this.SuspendLayout();
      bttnDeactivate.Enabled = true;
      bttnSave.Enabled = true;
      _Product = product;
      this.ItemTypeUi = product.ItemType;
      productBindingSource.DataSource = _Product;
      ctrlPrices1.ProductPriceList = _Product.ProductPriceList;
      productBomListBindingSource.DataSource = _Product.ProductBomList;
      productVendorsBindingSource.DataSource = _Product.ProductVendorItemList;

      foreach (BindingSource bindingSource in BindingSources)
      {
        bindingSource.RaiseListChangedEvents = true;
      }

      GetCurrentStock();
      GetTransactionHistory();
      GetOrderHistory();
      // The product's own state is passed, so this refreshes the activate UI without saving.
      ActivateRecord(_Product.IsActive);
      UpdateVersionEnabled();
      RefreshAttachmentDisplay();
      RefreshEntityComboBoxes();
      this.RefreshUIFromSecurityRightsHelper();
      this.RefreshUIFromEdition();
      // Exposed through CurrentShowingId, so it identifies whichever product was last bound.
      this._CurrentShowingId = _Product.ProdId;
      this.ResumeLayout(false);
      this.pictureManager.LoadPicture(_Product.PictureFileAttachmentId, _Product);
    }

    private void UpdateVersionEnabled()
    {
      // Version history exists only for saved products, so the button stays disabled while the
      // product is new.
      this.bttnVersions.Enabled = !_Product.IsNew;
    }

    private void EnableSellablePurchasableInfo(bool sellable, bool purchasable)
    {
      // Only an active product has its tax and price controls toggled; for an inactive one they
      // keep their current state.
      if (_Product.IsActive)
      {
        this.lblItemTaxCode.Enabled = sellable;
        this.ctrlItemTaxCode.Enabled = sellable;
        this.ctrlPrices1.CustomActive = sellable;
      }
    }


    #region Always Do This stuffs!

    /// <summary>
    /// Handling DataError suppresses the DataGridView default error dialog; the column, row,
    /// message and stack trace are only logged.
    /// </summary>
    private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      log.Warn("DataGridView DataError Start -------------");
      log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
      log.Debug(e.Exception.Message);
      log.Debug(e.Exception.StackTrace);
      log.Warn("DataGridView DataError End   -------------");
    }
    #endregion

    #region ISecuredControl Members

    public void RefreshUIFromSecurityRights()
    {
      // A full rebind already calls the helper. The extra call after it also covers the case where
      // no product is loaded.
      if (this._Product != null)
      {
        this.RebindProduct(this._Product);
      }
      this.RefreshUIFromSecurityRightsHelper();

    }

    /// <summary>
    /// Refreshes the UI just in terms of security rights, with the assumption that everything else has been done.
    /// </summary>
    private void RefreshUIFromSecurityRightsHelper()
    {
      bool hasWriteAccess = CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_Product_Edit);
      // Bindings are reset before SetReadOnly, so the read-only state applies to the refreshed
      // controls.
      this.productBindingSource.ResetBindings(false);
      if (!hasWriteAccess)
      {
        SetReadOnly();
      }

      this.bttnNew.Enabled = hasWriteAccess;
      this.bttnSave.Enabled = hasWriteAccess;
      this.bttnCopy.Enabled = hasWriteAccess;
      this.bttnDeactivate.Enabled = hasWriteAccess;
      _Product?.RefreshCostVisibility();
      bool canViewCost = CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_View);
      this.lblCostingInfo.Visible = canViewCost;
      this.lblCostingMethod.Visible = canViewCost;
      this.ctrlCostingMethod.Visible = canViewCost;
      this.SetBomTotalCostsVisibility();
      this.bomTotalCost.Visible = canViewCost;
      bool canEditCost = CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CostInfo_Edit);
      // Without the cost-edit right these controls are only ever disabled here; nothing in this
      // method enables them again.
      if (!canEditCost && ctrlCostingMethod.Enabled) { ctrlCostingMethod.Enabled = false; }
      if (!canEditCost && ctrlCost.Enabled) { ctrlCost.Enabled = canEditCost; }

      if (!canEditCost && this.ctrlAverageUnitCostEdit.Enabled) { this.ctrlAverageUnitCostEdit.Enabled = canEditCost; }
      this.vendorPriceColumn.Visible = canViewCost;
      this.vendorPriceColumn.ReadOnly = !canEditCost;
      // The vendors tab needs the vendor view right from the purchasing area, not a product right.
      this.ctrlTab.ShowTabPage(CurrentSession.AppPrincipal.HasAccess(AccessRights.PUR_Vendor_View), this.tabPageProductVendors);

      // This tab appears only when the user has both the count sheet view right and the transfer
      // stock edit right.
      this.ctrlTab.ShowTabPage(CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_CountSheet_View) && CurrentSession.AppPrincipal.HasAccess(AccessRights.INV_TransferStock_Edit), this.tabPage5);
      this.unitPriceDataGridViewTextBoxColumn.Visible = canViewCost;
      this.subTotalDataGridViewTextBoxColumn.Visible = canViewCost;
      this.orderTotalDataGridViewTextBoxColumn.Visible = canViewCost;
    }

    /// <summary>
    /// Checking Contains before adding or removing makes repeated calls harmless, with no duplicate
    /// tab and no removal of a missing one.
    /// </summary>
    private void ShowTabPageProductVendors(bool show)
    {
      if (show)
      {
        if (!this.ctrlTab.TabPages.Contains(tabPageProductVendors))
        {
          this.ctrlTab.TabPages.Add(tabPageProductVendors);
        }
      }
      else
      {
        if (this.ctrlTab.TabPages.Contains(tabPageProductVendors))
        {
          ctrlTab.TabPages.Remove(tabPageProductVendors);
        }
      }

    }

    #endregion

    #region IControlByEdition Members

    /// <summary>
    /// The bill of materials is what work orders assemble, and work orders belong to the Premium
    /// edition, so the tip over its heading names that edition when the current one is lower.
    /// </summary>
    public void RefreshUIFromEdition()
    {
      EditionControlsManager.SetToolTipTitleByEdition(this.visualTipProvider1, this.lblBOM, EnumEdition.Enums.Standard);
    }

    #endregion


    private void dataGridView2_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
    {
      // A negative row index means a header cell was clicked, which has no bound record.
      if (e.RowIndex <= -1) return;

      ItemTransactionHistory ith;

      ith = (ItemTransactionHistory)this.ctrlMovementHistoryDGV.Rows[e.RowIndex].DataBoundItem;

      if (ith == null) return;

      // Opens the document behind the movement according to its batch type: sales order, purchase
      // order or work order. Any other batch type does nothing.
      switch (ith.BatchType)
      {
        case (int)EnumInventoryBatchType.Enums.Picking:
        case (int)EnumInventoryBatchType.Enums.Shipping:
        case (int)EnumInventoryBatchType.Enums.Restock:
          CtrlSalesOrder.ShowNewSalesOrderTab(ith.RecordId.Value);
          break;
        case (int)EnumInventoryBatchType.Enums.Receiving:
        case (int)EnumInventoryBatchType.Enums.Unstocking:
          CtrlPurchaseOrder.ShowNewPurchaseOrderTab(ith.RecordId.Value);
          break;
        case (int)EnumInventoryBatchType.Enums.WoPicking:
        case (int)EnumInventoryBatchType.Enums.WoUse:
        case (int)EnumInventoryBatchType.Enums.WoPutAway:
          CtrlWorkOrder.ShowNewWorkOrderTab(ith.RecordId.Value);
          break;
      }
    }

    #region For Shortcut Aleart

    /// <summary>
    /// Each menu item forwards to the matching button handler, so both paths share one code path
    /// and its checks.
    /// </summary>
    private void newToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bttnNew_Click(sender, e);
    }

    private void saveToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bttnSave_Click(sender, e);
    }

    private void activateToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bttnDeactivate_Click(sender, e);
    }

    private void printToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bttnPrint_ButtonClick(sender, e);
    }

    private void duplicateToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bttnCopy_Click(sender, e);
    }

    private void versionsToolStripMenuItem_Click(object sender, EventArgs e)
    {
      bttnVersions_Click(sender, e);
    }

    public void SetFormVisible(bool isVisible)
    {
      // Called as the form is shown or hidden, so only the visible form's menu shortcuts stay
      // active.
      HandleShortcutKeyVisibleChange(isVisible);
    }

    private void InitShortKeys()
    {
      // Records each item's configured shortcut, then clears it, so shortcuts stay off until
      // visibility turns them back on.
      shortcutMap = new Dictionary<ToolStripMenuItem, Keys>();
      foreach (ToolStripItem item in toolStripDropDownButton1.DropDownItems)
      {
        ToolStripMenuItem tempMI = item as ToolStripMenuItem;
        shortcutMap.Add(tempMI, tempMI.ShortcutKeys);
        tempMI.ShortcutKeys = Keys.None;
      }
    }

    private void HandleShortcutKeyVisibleChange(bool visible)
    {
      // The map is built lazily on first use, so the shortcuts set on the menu items are captured
      // before anything clears them.
      if (shortcutMap == null)
      {
        InitShortKeys();
      }

      foreach (ToolStripItem item in toolStripDropDownButton1.DropDownItems)
      {
        ToolStripMenuItem tempMI = item as ToolStripMenuItem;
        if (visible)
        {
          // Restores the recorded shortcut; hiding sets Keys.None again, and the recorded value is
          // kept for the next show.
          tempMI.ShortcutKeys = shortcutMap[tempMI];
        }
        else
        {
          tempMI.ShortcutKeys = Keys.None;
        }
      }
    }
    #endregion

    #region IControlByOptions Members

    private void InitControlHiders()
    {
      // Each hider takes its controls in a fixed order, and the bool arrays given to
      // ShowHideControls are read by position in that same order.
      salesInfoLblHider = new ControlHider(this.lblItemTaxCode);
      salesInfoCtrlHider = new ControlHider(this.ctrlItemTaxCode, this.ctrlPrices1);

      storageInfoLblHider = new ControlHider(this.lblBarcode, this.lblReorderPoint, this.lblReorderQuantity, this.lblLocation, this.lblSublocation, this.lblLastVendor);
      storageInfoCtrlHider = new ControlHider(this.ctrlBarcode, this.ctrlReorderPoint, this.ctrlReorderQuantity, this.ctrlLocation, this.ctrlSublocation, this.ctrlLastVendor);
    }

    private void ShowHideSalesAndStorageInfo()
    {
      if (this._Product == null)
      {
        return;
      }

      bool isStockItem = this._Product.ItemType == (int)EnumItemType.Enums.StockedProduct;

      this.salesInfoLblHider.ShowHideControls(new bool[] { CompanyPreferences.Instance.ShowItemTax });
      // The first flag, ShowItemTax, governs the tax control, and the second keeps the prices
      // control always shown.
      this.salesInfoCtrlHider.ShowHideControls(new bool[] { CompanyPreferences.Instance.ShowItemTax, true });

      // By position: barcode is always shown; reorder point, reorder quantity and location only
      // for stocked products; sublocation for stocked products with ShowSublocation on; and last
      // vendor always. One array serves both hiders because their controls were listed in matching
      // order.
      bool[] logicArray = new bool[] { true, isStockItem, isStockItem, isStockItem, (isStockItem && CompanyPreferences.Instance.ShowSublocation), true };
      this.storageInfoLblHider.ShowHideControls(logicArray);
      this.storageInfoCtrlHider.ShowHideControls(logicArray);
    }

    public void RefreshUIFromCompanyOrPersonalOptions()
    {
      InitCustomFields();
      this.ShowHideSalesAndStorageInfo();
      this.ShowHideUom();
      this.ShowHideSalesAndStorageInfo();

      this.lblDescription.Visible = CompanyPreferences.Instance.ShowDescription;
      this.ctrlDescription.Visible = CompanyPreferences.Instance.ShowDescription;

      // The preferences source gets the live instance and a bindings reset, so controls bound to
      // preferences pick up changed options.
      this.companyPreferencesBindingSource.DataSource = CompanyPreferences.Instance;
      this.companyPreferencesBindingSource.ResetBindings(false);
    }

    private void ShowHideUom()
    {
      bool show = CompanyPreferences.Instance.ShowUom;
      label20.Visible = show;
      lblUnits.Visible = show;
      ctrlUnits.Visible = show;
      label6.Visible = show;
      ctrlSoUomName.Visible = show;
      label17.Visible = show;
      ctrlPoUomName.Visible = show;

      lblSoUomDisplay.Visible = show;
      lblPoUomDisplay.Visible = show;

      // The panels trade places across the four slots. With units of measure shown, the UOM panel
      // takes the top-left slot; when hidden, measurement moves up there and the UOM panel drops
      // to the bottom-right.
      if (show)
      {
        this.ctrlUomBasePanel.Location = new Point(26, 199);
        this.ctrlMeasurementBasePanel.Location = new Point(390, 199);
        this.ctrlRemarksBasePanel.Location = new Point(26, 379);
        this.ctrlCustomInfoBasePanel.Location = new Point(390, 379);
      }
      else
      {
        this.ctrlMeasurementBasePanel.Location = new Point(26, 199);
        this.ctrlRemarksBasePanel.Location = new Point(390, 199);
        this.ctrlCustomInfoBasePanel.Location = new Point(26, 379);
        this.ctrlUomBasePanel.Location = new Point(390, 379);
      }


      if (this._Product != null)
      {
        // The product is asked to refresh its unit-of-measure bindings after the controls'
        // visibility changes.
        this._Product.RefreshUomDatabinding();
      }
    }

    #endregion
    #region Extra Drop Down Button Stuffs

    private void bttnPrint_ButtonClick(object sender, EventArgs e)
    {
      if (bttnPrint.Enabled == false)
      {
        return;
      }
      // A click on the button face only opens the drop-down, and only when the button is enabled.
      bttnPrint.ShowDropDown();
    }

    /// <summary>
    /// Print Product Info
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bttnPrint_ProductInfo_Click(object sender, EventArgs e)
    {
      if (bttnPrint.Enabled == false)
      {
        return;
      }
    }

    /// <summary>
    /// Print Product Transaction History
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void bttnPrint_ProductTransactionHistory_Click(object sender, EventArgs e)
    {
      if (bttnPrint.Enabled == false)
      {
        return;
      }
    }
    #endregion
    #region IAllowNavigateAway Members

    public bool AllowNavigateAway()
    {
      // Passes true so that new products are also auto-saved or prompted for.
      return this.PromptOrAutoSave(this.ParentForm, true);
    }

    public bool PromptOrAutoSave(Form parentForm, bool autoSaveEvenForNew)
    {
      // Pending grid and control edits are committed first, so IsDirty and the stock delta include
      // them.
      this.EndEditToDatabinding();

      //If we have a new form on a tab and we haven't done anything to it, don't ask about saving, particularly since the ctrlActivate is not so sure how to handle
      //"inactive" new items...
      if (((CtrlProduct)this._ParentListing).NowShowing == ShowPanel.FullListing)
      {
        return true;
      }
      // Edited stock quantities count as a change even when the product itself is not dirty.
      bool currentQtyAdjustmentTest = this.GetStockAdjustmentDelta().Count > 0;
      // No prompt is shown when there is no product, when the product is new and new products are
      // excluded, when nothing has changed, when there is a data conflict, or when an older
      // version is shown. That last case means MaxVersion is above 0 and Version differs from it.
      if ((_Product == null) || (_Product.IsNew && !autoSaveEvenForNew) || ((!_Product.IsDirty && !currentQtyAdjustmentTest) || _Product.HasDataConflict
                                                                            || ((_Product.MaxVersion > 0) && (_Product.Version != _Product.MaxVersion))))
      {
        return true;
      }


      switch (UIHelper.PromptOrAutoSave(this.ParentForm, _Product))
      {
        case UIHelper.NavigationChoices.Save:
          // The save result decides whether navigation proceeds.
          return UIHelper.AllowNavigateAwayAfterSave(this.ParentForm, this.SaveRecord());
        case UIHelper.NavigationChoices.DontSave:
          //Data can stay dirty, but we still show "close confirmation dlg"
          return true;
        case UIHelper.NavigationChoices.Cancel:
        // Cancel, and any unlisted choice, keeps the user on this form.
        default:
          return false;
      }
    }
    #endregion

    #region IGetCurrentObject Members

    public object CurrentShowingId
    {
      get
      {
        return this._CurrentShowingId;
      }
    }

    #endregion

    private void ctrlAddCustomFields_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
    {
      // Opens the settings dialog modally on the customize page, with the Product tab selected.
      CtrlSettingCustomize ctrlSettingCustomize = (CtrlSettingCustomize)FmSetting.Instance.ChangePage(FmSetting.Pages.Customize);
      ctrlSettingCustomize.ChangeTab(CtrlSettingCustomize.Tab.Product);
      FmSetting.Instance.ShowDialog(this.FindForm());
    }
  }
}
