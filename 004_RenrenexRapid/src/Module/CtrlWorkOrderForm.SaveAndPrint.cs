/*
 * Saves the work order being edited, keeps a copy to fall back on when the save does not go
 * through, and then rebinds every grid and control to whichever record is current. Before each
 * save, sticky notes on the main panel are copied into the record, and each rebind rebuilds the
 * notes from the record. After a save that changed inventory, an inventory-updated event is raised
 * on this control and on the shared notifier. The rest of the file wires the menu items to their
 * toolbar buttons, switches shortcut keys on and off with the form's visibility, and builds and
 * runs the print, preview and export actions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Renrenex.Rapid.Base;

namespace Renrenex.Rapid.Module
{
	public partial class CtrlWorkOrderForm :
		BaseCtrlForm,
		ICtrlDetails,
        IAllowNavigateAway,
        IStickyControl,
        ISecuredControl,
        IControlByOptions,
        IInventoryUpdated
	{

        /// <summary>
        /// The save runs in a fixed order: commit pending edits, silence list events, end edits,
        /// copy the stickies into the record, then take a copy to fall back on. Success clears that
        /// copy so the finally block keeps the saved record. A thrown exception restores the copy
        /// and routes errors through the handler, which may turn the result into FailedWithRetry.
        /// Every path except the edition check rebinds the form and shows the result message.
        /// </summary>
        public BaseUserControl.SaveStatus SaveRecord(BaseUserControl.PreSaveOperation op, Object opParameter,
            BaseUserControl.SaveMessages saveMessages, bool allowNegativeInventory)
        {
            // Other editions get the feature-unavailable prompt and Failed before any message,
            // layout or binding state is touched, so nothing needs undoing here.
            if (CurrentSession.EditionCurrent!=EnumEdition.Enums.Enterprise)
            {
                FmNewRootWindow.Instance.HandleFeatureUnavailable();
                return BaseUserControl.SaveStatus.Failed;
            }

            // initlize save message
            if (saveMessages == null)
                saveMessages = DefaultSaveMessages;
            ShowInitialMessage(saveMessages);

            SuspendLayout();

            // Control edits are pushed into the bindings first, so that EndEdit on the binding
            // sources below commits the latest typed values.
            EndEditToDatabinding();

            BaseUserControl.SaveStatus result;
            result = BaseUserControl.SaveStatus.Failed;

            // List-changed events stay off while edits are committed and the record is saved, so
            // the grids do not react to half-saved state; the finally block turns them back on
            // before rebinding.
            foreach(BindingSource bs in BindingSources)
                bs.RaiseListChangedEvents = false;
            foreach (BindingSource bs in BindingSources)
                bs.EndEdit();
            // Sticky positions and text are written into the record before the copy is taken, so
            // both the saved record and any restored record hold the current notes.
            UpdateStickiesToObject();
            // Reset so that a true value read after Save reflects only this save.
            _WorkOrder.InventoryUpdated = false;
            // This copy is the fallback. It is restored in the catch block on an exception, or in
            // the finally block when the pre-save operation aborts.
            WorkOrder clone = _WorkOrder.Clone();
            try
            {
                // Only the retry queued by NegativeInventoryHandler passes true here, after the
                // user chose to proceed despite the shortage.
                if (allowNegativeInventory)
                    _WorkOrder.OverrideAllowNegativeInventory = true;
                // When the pre-save operation returns false, the early return still runs the
                // finally block, so the record reverts to the copy, list events come back on, the
                // form rebinds and Failed is shown.
                if (op != null)
                {
                    // do the pre save operation, if that fails, then abort the save
                    if (!op(opParameter))
                    {
                        ResumeLayout(false);
                        return result;
                    }
                }

                // Save returns the stored record, which replaces the field; a new record also
                // pushes tab history after the replacement.
                if (_WorkOrder.IsNew)
                {

                    _WorkOrder = _WorkOrder.Save();
                    PushCurrentTabHistoryOldWorkOrder();

                }
                else
                {
                    _WorkOrder = _WorkOrder.Save(true);
                }

                // The parent listing is refreshed once the save returns, so it can show the saved
                // record.
                _ParentListing.RefreshCacheAndListingAsync();

                result = BaseUserControl.SaveStatus.Success;

                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_WorkOrder, UsageTracker.Action.Save);

                // Set Null so not revert
                clone = null;

            }
            catch (Exception ex)
            {
                // Restores the pre-save copy, then clears it so the finally block does not assign
                // it a second time.
                if (clone != null)
                    _WorkOrder = clone;
                // Set Null so not revert
                clone = null;

                // The shortage handler is given the original call arguments in this order, so that
                // NegativeInventoryHandler can replay the same save by index. Any status other
                // than Retry leaves the result at Failed.
                StandardExceptionHandler handler = StandardExceptionHandler.NewInstance;
                handler.RegisterErrorHandler(ServerReturnedError.ErrorNumber.InventoryUpdatedIsNotEnough, new ErrorHandlerWithParameters(this.NegativeInventoryHandler, new object[] { op, opParameter,
                   saveMessages, allowNegativeInventory }));
                if (handler.HandleException(ex, _WorkOrder) == UIConstants.ErrorHandlingStatus.Retry)
                    result = BaseUserControl.SaveStatus.FailedWithRetry;
            }
            finally
            {
                // Only the aborted pre-save path reaches here with the copy still set, because the
                // success and exception paths both clear it.
                if (clone != null)
                    _WorkOrder = clone;

                foreach(BindingSource bs in BindingSources)
                    bs.RaiseListChangedEvents = true;

                // Rebinding happens on every path, so the form shows the saved, restored or
                // unchanged record, and the security refresh at its end reapplies button states.
                RebindWorkOrder(_WorkOrder);
                ShowSaveResultMessage(saveMessages, result);

            }

            // InventoryUpdated is read from the record returned by Save, so only a save that
            // changed stock notifies listeners.
            if (result == BaseUserControl.SaveStatus.Success && _WorkOrder.InventoryUpdated)
            {
                PushInventoryUpdated();
            }

            // Pairs with the SuspendLayout above; the aborted pre-save path resumes layout itself
            // before returning.
            ResumeLayout(false);

            return result;
        }

        /// <summary>
        /// Raises this control's own weak event first, then the application-wide notifier, so that
        /// subscribers of either are told.
        /// </summary>
        private void PushInventoryUpdated()
        {
            this.PushUpdate(this, EventArgs.Empty);

            InventoryLocallyUpdatedNotifier.Instance.PushUpdate(this, EventArgs.Empty);
        }

        /// <summary>
        /// The event is weak, so subscribers that are otherwise unreferenced are not kept alive by
        /// this form.
        /// </summary>
        private WeakEvent<EventArgs> InventoryUpdatedEvent
        {
            get { return _InventoryUpdatedEvent; }
        }

        /// <summary>
        /// Does nothing while the notifier is disabled. The incoming sender and args are ignored,
        /// and the event always carries this control and empty args.
        /// </summary>
        public void PushUpdate(object sender, EventArgs e)
        {
            if(!InventoryLocallyUpdatedNotifier.Instance.Enabled)
            { return; }
            
            InventoryUpdatedEvent.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// While the notifier is disabled the handler is dropped, not queued, so enabling the
        /// notifier later does not bring back earlier subscriptions.
        /// </summary>
        public void Subscribe(EventHandler<EventArgs> handler)
        {
            if(!InventoryLocallyUpdatedNotifier.Instance.Enabled)
            { return; }

            InventoryUpdatedEvent.AddHandler(handler);
        }

        /// <summary>
        /// The product id comes from ProdId, falls back to ItemId, and is 0 if neither is present;
        /// for example, data holding only ItemId 42 reports product 42. LocationId and Sublocation
        /// are cast without a presence check. On Proceed, the same save is queued with BeginInvoke
        /// and allowNegativeInventory set to true, so it runs after the current save's finally
        /// block has finished; Retry then makes the current call report FailedWithRetry.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus NegativeInventoryHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            int productId = 0;
            if (error.Data.ContainsKey("ProdId"))
                productId = (int)error.Data["ProdId"];
            else if (error.Data.ContainsKey("ItemId"))
                productId = (int)error.Data["ItemId"];
            int locationId = (int)error.Data["LocationId"];
            string sublocation = (string)error.Data["Sublocation"];
            string msg = StandardExceptionHandler.GetNegativeInventoryString(productId, locationId, sublocation);
            PopupDialogResult result = DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Question, msg, true);

            if (result == PopupDialogResult.Proceed)
            {
                BeginInvoke(new SaveRecordDelegateInternal(SaveRecord), new object[] { parameters[0], parameters[1], 
                    parameters[2], true });
                return UIConstants.ErrorHandlingStatus.Retry;
            }
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }

        /// <summary>
        /// The Save and Sticky buttons are enabled here, and RefreshUIFromSecurityRights at the end
        /// may disable them again. The PropertyChanged handler is detached from the old record and
        /// attached to the new one. When both are the same object, this detach-then-attach keeps it
        /// subscribed exactly once.
        /// </summary>
        private void RebindWorkOrder(WorkOrder newRecord)
        {
            this.SuspendLayout();
            
            bttnSave.Enabled = true;
            bttnSticky.Enabled = true;

            if(_WorkOrder != null)
                _WorkOrder.PropertyChanged -= _WorkOrder_PropertyChanged;

            _WorkOrder = newRecord;
            // The currency getter reads _WorkOrder, so it is attached only after the field points
            // at the new record.
            RefreshCurrencyFormatting();
            if (_WorkOrder != null)
                _WorkOrder.PropertyChanged += _WorkOrder_PropertyChanged;

            // Each list binding source is set to null before it gets the new list, so it lets go
            // of the old list even when the new one is the same object; the product and quantity
            // bindings are cleared together with the line binding source.
            WithoutNewRows(delegate
            {
                workOrderBindingSource.DataSource = _WorkOrder;
                workOrderLineListBindingSource.DataSource = null; // this resets the binding source
                workOrderLineListBindingSource.DataSource = _WorkOrder.WorkOrderLineList;
                ctrlProduct.DataBindings.Clear();
                ctrlQuantity.DataBindings.Clear();
                workOrderLineBindingSource.DataSource = null;

                workOrderPickLineListBindingSource.DataSource = null; // this resets the binding source
                workOrderPickLineListBindingSource.DataSource = _WorkOrder.WorkOrderPickLineList;

                workOrderPutLineListBindingSource.DataSource = null; // this resets the binding source
                workOrderPutLineListBindingSource.DataSource = _WorkOrder.WorkOrderPutLineList;
            }, ctrlWorkOrderLineTable, ctrlPickTable, ctrlPutTable);

            // From here on _WorkOrder is dereferenced without a null check, so callers must pass a
            // non-null record.
            ChangeControlsStateBasedOnOrderStatus();

            UpdateStickiesFromObject();

            UpdatePrintOptions();
            UpdateVersionEnabled();
            RefreshAttachmentDisplay();

            _WorkOrder.InitInventoryCache();

            DisplayTreeInterface(_WorkOrder);


            RefreshItemTable();

            // Passing false tells the binding sources that only values changed, not the shape of
            // the bound properties.
            foreach (BindingSource bs in BindingSources)
                bs.ResetBindings(false);

            UpdateTableCellsEnabled();
            // This call rebinds once more through RebindWorkOrder. The refreshingUIFromSecurity
            // flag stops that inner rebind from recursing, so each outer rebind runs the rebinding
            // steps twice.
            RefreshUIFromSecurityRights();
            ChangeTabsIcon();

            // Records which record id the form is now showing, taken after the rebind completes.
            _CurrentShowingId = _WorkOrder.WorkOrderId;

            ResumeLayout(false);
        }

        /// <summary>
        /// Returns null when no record is loaded. Otherwise the currency is the record's own, or
        /// the company default when the record has none, and no exchange rate is passed.
        /// </summary>
        private Nullable<CurrencyAndExchangeRate> GetCurrencyId()
        {
            if (_WorkOrder == null)
                return null;
            return new CurrencyAndExchangeRate(_WorkOrder.CurrencyId ?? CompanyPreferences.Instance.CurrencyId, null);
        }

        private IEnumerable<ICurrencySetter> GetCurrencyControls()
        {
            return new ICurrencySetter[] 
            { 
                ctrlOtherCosts
            };
        }

        /// <summary>
        /// Controls receive a delegate, not a value, so they read the current record's currency
        /// each time they format.
        /// </summary>
        private void RefreshCurrencyFormatting()
        {
            CurrencyGetterDelegate currencyGetter = this.GetCurrencyId;
            foreach (ICurrencySetter setter in this.GetCurrencyControls())
                setter.CurrencyGetter = currencyGetter;
        }

        /// <summary>
        /// Only the four pick and put fill-state properties change the tab icons; other property
        /// changes are ignored here.
        /// </summary>
        private void _WorkOrder_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "PickIsEmpty" || e.PropertyName == "PickIsFull" ||
                e.PropertyName == "PutIsEmpty" || e.PropertyName == "PutIsFull")
                ChangeTabsIcon();
        }

        /// <summary>
        /// Versions exist only for stored records, so the button is off while the record is new.
        /// </summary>
        private void UpdateVersionEnabled()
        {
            bttnVersions.Enabled = !_WorkOrder.IsNew;
        }

        private void UpdateTableCellsEnabled()
        {
            
        }

        /// <summary>
        /// A cancelled order offers Re-open Order; a completed order keeps the Cancel Order label,
        /// but its controls are disabled like a cancelled one.
        /// </summary>
        private void ChangeControlsStateBasedOnOrderStatus()
        {
            bool enable = this.EnableMostControls();
            int status = this._WorkOrder.Status;
            if (status == (int)EnumWorkOrderStatus.Enums.Cancelled)
                ctrlCancelOrder.Text = LanguageHelper.GetResource("Re-open Order");
            else
                ctrlCancelOrder.Text = LanguageHelper.GetResource("Cancel Order");
            this.SetEnableControls(enable);
        }

        /// <summary>
        /// Returns false for Cancelled or Completed status and true for any other status.
        /// </summary>
        private bool EnableMostControls()
        {
            bool enableControls = true;
            if(_WorkOrder.Status == (int)EnumWorkOrderStatus.Enums.Cancelled ||
                _WorkOrder.Status == (int)EnumWorkOrderStatus.Enums.Completed)
                enableControls = false;
            return enableControls;
        }

        /// <summary>
        /// The panel's controls are switched together, with ctrlStatus passed in the helper's
        /// second list and no plain exclusions.
        /// </summary>
        private void SetEnableControls(bool enable)
        {
            Control[] excluded = new Control[0];
            Control[] includeExcluded = new Control[]
            {
                ctrlStatus
            };
            UIHelper.SetEnableControls(enable, ctrlMainOrderPanel, excluded, includeExcluded);
        }


        /// <summary>
        /// Returns without logging when the grid has already cancelled the error and will not
        /// rethrow; otherwise it logs the cell position and the exception details.
        /// </summary>
        private void ctrlWorkOrderLineListGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            if (e.Cancel && !e.ThrowException)
                return;
            log.Warn("CtrlWorkOrderForm Error ctrlWorkOrderLineListGrid_DataError Start -------------");
            log.Warn(" Col : "+e.ColumnIndex + "  , Row : "+ e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("CtrlWorkOrderForm Error ctrlWorkOrderLineListGrid_DataError End   -------------");
        }

        #region Stickies

        private void bttnSticky_ButtonClick(object sender, EventArgs e)
        {
            bttnSticky.ShowDropDown();
        }

        /// <summary>
        /// The panel's notes are deleted first and then rebuilt, one per record sticky. Each note
        /// is tagged with its record id so UpdateStickiesToObject can pair them later.
        /// </summary>
        private void UpdateStickiesFromObject()
        {
            StickyManager manager = ctrlMainOrderPanel.StickyManager;

            manager.DeleteAllStickies(ctrlMainOrderPanel, false);
            
            foreach (WorkOrderSticky sticky in _WorkOrder.WorkOrderStickyList)
            {
                Point location = new Point();
                location.X = sticky.LocationX;
                location.Y = sticky.LocationY;                

                CtrlStickyNote actualSticky = manager.InsertSticky(
                    ctrlMainOrderPanel,
                    false,
                    location,
                    sticky.Width,
                    sticky.Height,
                    (CtrlStickyNote.Colour)sticky.Colour,
                    sticky.Text);

                actualSticky.StickyNoteId = sticky.WorkOrderStickyId;
                actualSticky.Show();
            }

            RefreshStickyDisplay();
        }

        /// <summary>
        /// Three passes: record stickies with a matching note id are updated, record stickies with
        /// no match are removed, and notes with id 0 or less that were not matched are added. For
        /// example, with record ids 5 and 7 and notes with ids 5 and 0, sticky 5 is updated, 7 is
        /// removed and one new sticky is added.
        /// </summary>
        private void UpdateStickiesToObject()
        {
            StickyManager manager = ctrlMainOrderPanel.StickyManager;
            List<WorkOrderSticky> deleteList = new List<WorkOrderSticky>();
            HashedSet<CtrlStickyNote> shownStickies = new HashedSet<CtrlStickyNote>();

            bool found = false;

            // update existing sticky notes
            foreach (WorkOrderSticky sticky in _WorkOrder.WorkOrderStickyList)
            {
                found = false;
                foreach (CtrlStickyNote guiSticky in manager)
                {
                    if (guiSticky.StickyNoteId == sticky.WorkOrderStickyId)
                    {
                        sticky.LocationX = guiSticky.Location.X;
                        sticky.LocationY = guiSticky.Location.Y;
                        sticky.Width = guiSticky.Width;
                        sticky.Height = guiSticky.Height;
                        sticky.Colour = (int)guiSticky.CurrentColour;
                        sticky.Text = guiSticky.Text;

                        found = true;
                        shownStickies.Add(guiSticky);
                        break;
                    }
                }

                // Removals are collected and applied after the loop, because the list cannot
                // change while it is being enumerated.
                if (!found)
                    deleteList.Add(sticky);
            }

            // remove stickiess that are deleted by the user
            foreach (WorkOrderSticky sticky in deleteList)
                _WorkOrder.WorkOrderStickyList.Remove(sticky);

            // add the new stickies, those have an ID of 0
            foreach (CtrlStickyNote guiSticky in manager)
            {
                // A note that matched an unsaved record sticky by id 0 is already in
                // shownStickies, so it is not added a second time.
                if (guiSticky.StickyNoteId <= 0 && !shownStickies.Contains(guiSticky)) // id of 0 indicates this sticky is new
                {
                    WorkOrderSticky sticky;
                    sticky = _WorkOrder.WorkOrderStickyList.AddNew();
                    sticky.LocationX = guiSticky.Location.X;
                    sticky.LocationY = guiSticky.Location.Y;
                    sticky.Width = guiSticky.Width;
                    sticky.Height = guiSticky.Height;
                    sticky.Colour = (int)guiSticky.CurrentColour;
                    sticky.Text = guiSticky.Text;
                }
            }
        }

        /// <summary>
        /// Does nothing while the sticky button is disabled, whether disabled by security or by
        /// rebinding, so the menu item follows the same rule.
        /// </summary>
        private void bttnAddSticky_Click(object sender, EventArgs e)
        {
            if (bttnSticky.Enabled == false)
                return;
            this.ctrlMainOrderPanel.StickyManager.InsertSticky(ctrlMainOrderPanel);
            this.RefreshStickyDisplay();

            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_WorkOrder, UsageTracker.Action.Sticky);
        }

        /// <summary>
        /// called when the user clicked on the checkbox for Stickies.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void bttnStickiesControl_Click(object sender, EventArgs e)
        {

            // The menu item's enabled state guards the toggle, including when the call is
            // forwarded from the hide-stickies menu handler.
            if(this.showHideStickiesToolStripMenuItem.Enabled == false)
                return;

            this.ctrlMainOrderPanel.StickyManager.IsShowingStickies = !this.ctrlMainOrderPanel.StickyManager.IsShowingStickies;

            this.RefreshStickyDisplay();
        }

        #region ICtrlWorkOrder members
        /// <summary>
        /// called before this control is hidden due to its listing control being hidden.
        /// </summary>
        public void HideAllStickies()
        {
            this.ctrlMainOrderPanel.StickyManager.IsShowingStickies = false;
            this.RefreshStickyDisplay();
        }
        #endregion


        /// <summary>
        /// Button text shows the count, for example "Sticky (3)" for three notes. While notes are
        /// shown and there are none, the toggle and its separator are hidden; in the hidden state
        /// the toggle is always visible and unchecked.
        /// </summary>
        public void RefreshStickyDisplay()
        {
            int stickyCount = this.ctrlMainOrderPanel.StickyManager.Count;
            this.bttnSticky.Text = UILanguage.GetUpdatedResource("Sticky");
            if (stickyCount > 0)
                this.bttnSticky.Text += " (" + stickyCount + ")";

            if (this.ctrlMainOrderPanel.StickyManager.IsShowingStickies)
            {
                if (stickyCount == 0)
                {
                    this.toolStripSeparatorShowHideStickies.Visible = false;
                    this.showHideStickiesToolStripMenuItem.Visible = false;
                }
                else
                {
                    this.toolStripSeparatorShowHideStickies.Visible = true;
                    this.showHideStickiesToolStripMenuItem.Visible = true;
                    this.showHideStickiesToolStripMenuItem.Checked = true;
                    this.showHideStickiesToolStripMenuItem.Text = UILanguage.GetUpdatedResource("Show Stickies");
                }
            }
            else
            {
                this.toolStripSeparatorShowHideStickies.Visible = true;
                this.showHideStickiesToolStripMenuItem.Visible = true;
                this.showHideStickiesToolStripMenuItem.Checked = false;
                this.showHideStickiesToolStripMenuItem.Text = UILanguage.GetUpdatedResource("Show Stickies");
            }
        }

        #region IStickyControl
        /// <summary>
        /// Always throws. Deleted notes are removed from the record by UpdateStickiesToObject
        /// during save, not through this call.
        /// </summary>
        public void DeleteSticky(CtrlStickyNote toDelete)
        {
            // this is done when the WO is saved.
            ApplicationFlowException.ThrowNewApplicationFlowException("The custom panel that actual owns those sticky should already handle deleting the stickies.");
        }
        #endregion
        #endregion


        /// <summary>
        /// Raise the Work Order Form page to focus on the correct tab.
        /// </summary>
        /// <param name="t"></param>
        public void ShowTab(CtrlWorkOrder.Tabs t)
        {

            // Falls back to the Order tab when the requested tab has no case here or its page has
            // been removed from the tab control.
            TabPage targetTabPage = null;
            switch (t)
            {
                case CtrlWorkOrder.Tabs.Order:
                    targetTabPage = this.tabPageOrder;
                    break;
                case CtrlWorkOrder.Tabs.Pick:
                    targetTabPage = tabPagePick;
                    break;
                case CtrlWorkOrder.Tabs.Put:
                    targetTabPage = tabPagePut;
                    break;
            }
            if (targetTabPage == null || !tabControl1.TabPages.Contains(targetTabPage))
            {
                targetTabPage = tabPageOrder;
            }
            tabControl1.SelectTab(targetTabPage);
        }


        #region ISecuredControl Members

        private bool refreshingUIFromSecurity = false;
        /// <summary>
        /// The flag blocks re-entry from the RebindWorkOrder call made here. The buttons are set
        /// after the rebind, because the rebind itself re-enables Save and Sticky.
        /// </summary>
        public void RefreshUIFromSecurityRights()
        {

            if(this.refreshingUIFromSecurity)
                return;
            bool allowEdit = CurrentSession.AppPrincipal.HasAccess(global::Renrenex.Rapid.Base.Security.AccessRights.INV_WorkOrder_Edit);
            refreshingUIFromSecurity = true;
            if (this._WorkOrder != null)
                this.RebindWorkOrder(this._WorkOrder);
            refreshingUIFromSecurity = false;
            if (!allowEdit)
            {
                this.SetReadOnly();
            }
            bttnNew.Enabled = allowEdit;
            bttnSave.Enabled = allowEdit;
            bttnCopy.Enabled = allowEdit;
            bttnSticky.Enabled = allowEdit;
        }

        /// <summary>
        /// Each menu item forwards to its toolbar button handler, so the guards in those handlers
        /// apply to menu use too.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bttnNew_Click(sender, e);
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bttnSave_Click(sender, e);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bttnPrint_Click(sender, e);
        }

        private void duplicateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bttnCopy_Click(sender, e);
        }

        private void versionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bttnVersions_Click(sender, e);
        }
        #endregion

        private void hideStickiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bttnStickiesControl_Click(sender, e);
        }

        private void addStickiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bttnAddSticky_Click(sender, e);
        }

        /// <summary>
        /// Shortcut keys are active only while the form is visible, so hidden forms do not react to
        /// them.
        /// </summary>
        public void SetFormVisible(bool isVisible)
        {
            HandleShortcutKeyVisibleChange(isVisible);
        }

        /// <summary>
        /// Each item's shortcut is stored once and then cleared. Every drop-down item is cast to
        /// ToolStripMenuItem, so that menu must contain only menu items.
        /// </summary>
        private void InitShortKeys()
        {
            shortcutMap = new Dictionary<ToolStripMenuItem, Keys>();
            foreach (ToolStripItem item in toolStripDropDownButton1.DropDownItems)
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
                shortcutMap.Add(menuItem, menuItem.ShortcutKeys);
                menuItem.ShortcutKeys = Keys.None;
            }
        }

        /// <summary>
        /// The map is built on the first call. Showing restores each stored shortcut, and hiding
        /// clears them all.
        /// </summary>
        private void HandleShortcutKeyVisibleChange(bool visible)
        {
            if (shortcutMap == null)
            {
                InitShortKeys();
            }
            foreach (ToolStripItem item in toolStripDropDownButton1.DropDownItems)
            {
                ToolStripMenuItem menuItem = (ToolStripMenuItem)item;
                if (visible)
                {
                    menuItem.ShortcutKeys = shortcutMap[menuItem];
                }
                else
                {
                    menuItem.ShortcutKeys = Keys.None;
                }
            }
        }

        /// <summary>
        /// The menu lists the work order, a spacer, then the pick list and put-away documents, with
        /// no custom document types.
        /// </summary>
        private void UpdatePrintOptions()
        {
            List<CtrlToolbarPrintBttn.Doc> docCollection = new List<CtrlToolbarPrintBttn.Doc>();

            docCollection.Add(CtrlToolbarPrintBttn.Doc.CreateStandardDoc(EnumStandardDocumentType.Enums.WO_WorkOrder));
            
            docCollection.Add(CtrlToolbarPrintBttn.Doc.CreateSpacer());

            docCollection.Add(CtrlToolbarPrintBttn.Doc.CreateStandardDoc(EnumStandardDocumentType.Enums.WO_PickList));
            docCollection.Add(CtrlToolbarPrintBttn.Doc.CreateStandardDoc(EnumStandardDocumentType.Enums.WO_PutAway));

            bttnPrint.SetDocsToPrint(docCollection, new Base.CustomDocument.EnumCustomDocumentType.Enums[0]);
        }        

        /// <summary>
        /// Clicks on a disabled print button are ignored, so the forwarded menu item obeys the same
        /// state.
        /// </summary>
        private void bttnPrint_Click(object sender, EventArgs e)
        {
            if(bttnPrint.Enabled == false)
                return;
            bttnPrint.ShowDropDown();
        }

        /// <summary>
        /// Dispatches standard documents by type; non-standard documents and unlisted types are
        /// ignored.
        /// </summary>
        private void bttnPrint_ItemClickedEvent(object sender, EventArgs e)
        {
            CtrlToolbarPrintBttn.ItemClickEventArgs ie = (CtrlToolbarPrintBttn.ItemClickEventArgs)e;
            EnumPrintTask action = ie.action;
            CtrlToolbarPrintBttn.Doc doc = ie.doc;
            if (doc.IsStandardDocument)
            {
                switch (doc.Standard.Value)
                {
                    case EnumStandardDocumentType.Enums.WO_WorkOrder:
                        PrintWorkOrder(action);
                        break;
                    case EnumStandardDocumentType.Enums.WO_PickList:
                        PrintPickList(action);
                        break;
                    case EnumStandardDocumentType.Enums.WO_PutAway:
                        PrintPutAway(action);
                        break;
                }
            }

        }

        /// <summary>
        /// Edits are committed first so the printed document matches the screen. Nothing prints if
        /// configuration declines, and usage counts Preview as Print.
        /// </summary>
        private void PrintWorkOrder(EnumPrintTask action)
        {
            this.EndEditToDatabinding();
            bool proceedWithPrinting = this.ConfigureGenericDoc();
            if (proceedWithPrinting)
            {
                PrintRefreshDataInWorkOrder(action);
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_WorkOrder, action == EnumPrintTask.Export ? UsageTracker.Action.Export : UsageTracker.Action.Print, "Work Order");
            }
        }

        /// <summary>
        /// <para>Refresh Document when Open Preview.</para>
        /// </summary>
        /// <param name="action"></param>
        public void PrintRefreshDataInWorkOrder(EnumPrintTask action)
        {
            // The status bar progress runs only when the control has a parent form.
            if (this.ParentForm != null)
                ((IFormWithStatusBar)this.ParentForm).StartProgressBar(
                    LanguageHelper.GetMessage(action == EnumPrintTask.Export ? MessageTemplate.StartExportingDocument : MessageTemplate.StartPrintingDocument, "Work Order", ""));
            // The preview window is shown only for Preview; for Print and Export it stays hidden
            // and is used only to load and output the document.
            FmBasePrintPreview fm = new FmBasePrintPreview();
            if (action == EnumPrintTask.Preview)
            {
                fm.Show();
            }
            else
            {
                fm.Hide();
            }

            PrintWorkOrder printDoc = new PrintWorkOrder(this._WorkOrder);
            PrtGenericDocBO genericDoc = printDoc.GetGenericDocBOForWorkOrder();

            // When preparation fails, the preview window is disposed and the method returns before
            // loading anything.
            if (!PreparePrintedDocument(this.ParentForm, this.prtGenericDoc, genericDoc))
            {
                fm.Dispose();
                fm = null;
                return;
            }


            // The document title is "WorkOrder-" followed by the work order number.
            fm.LoadDocument(this.prtGenericDoc, "WorkOrder-" + _WorkOrder.WorkOrderNumber);
            // Export saves the document and Print sends it to the printer; Preview leaves the
            // shown window open.
            if (action == EnumPrintTask.Export)
            {
                fm.SaveDoc();
            }
            else if (action == EnumPrintTask.Print)
            {
                fm.PrintDoc();
            }

            if (this.ParentForm != null)
                ((IFormWithStatusBar)this.ParentForm).EndProgressBar(EnumStatusBarStatusType.StatusType.Confirmed, LanguageHelper.GetMessage(action == EnumPrintTask.Export ? MessageTemplate.FinishExportingDocument : MessageTemplate.FinishPrintingDocument, "Work Order", ""));
        }

        /// <summary>
        /// Follows the same steps as PrintWorkOrder, but fills the pick list and records its own
        /// usage label.
        /// </summary>
        private void PrintPickList(EnumPrintTask action)
        {
            this.EndEditToDatabinding();
            bool proceedWithPrinting = this.ConfigureGenericDoc();
            if (proceedWithPrinting)
            {
                PrintRefreshDataInPickList(action);
                UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Inventory, UsageTracker.Entity.Inv_WorkOrder, action == EnumPrintTask.Export ? UsageTracker.Action.Export : UsageTracker.Action.Print, "Work Order Pick List");
            }
        }
    }

}
