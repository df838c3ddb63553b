/*
 * Holds the purchase-order form's handling of vendor saves, negative-stock errors on save,
 * rebinding to another order, attachments, shipping, sticky notes, workflow tabs and the
 * cancel/reopen button. Nearly every method reads the shared _PurchaseOrder field, which
 * RebindPurchaseOrder sets before running the refresh steps (tabs, bindings, taxes, stickies,
 * status-driven enabling, security) in a fixed order. Sticky notes go from the order's sticky list
 * onto the main panel in UpdateStickiesFromObject and back again in UpdateStickiesToObject.
 * Rebinding and the quick actions that change line lists run inside WithoutNewRows, together with
 * the grids that GetTables returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using Csla;
using Csla.Core;
using Csla.Validation;
using log4net;

namespace Renrenex.Rapid.Module
{
	public partial class CtrlPurchaseOrderForm : BaseCtrlForm, ICtrlDetails, IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions, IInventoryUpdated
	{
        #region Vendor Information
        /// <summary>
        /// Copies each updater's changes onto a freshly fetched vendor and saves it. Returns None
        /// for an empty sequence, and Failed with nothing changed when the fetch throws. On a
        /// failed save it returns Failed, and the order still gets a vendor object back.
        /// </summary>
        private BaseUserControl.SaveStatus SaveVendorInformation(IEnumerable<IVendorInformationUpdated> infoToSave)
        {
            // Any() is checked first, so an empty input never triggers a database fetch.
            if (!infoToSave.Any())
                return BaseUserControl.SaveStatus.None;
            Vendor vendToUpdate;
            try
            {
                // The order's vendor is cast to GenVendor only to read its id; the object that is
                // edited and saved is a separately fetched Vendor.
                vendToUpdate = Vendor.GetVendor(((GenVendor)_PurchaseOrder.Vendor).VendorId);
            }
            catch (Exception e)
            {
                // A fetch failure is only logged, with no dialog, unlike a save failure, which
                // goes through the standard exception handler.
                log.Error(e);
                return BaseUserControl.SaveStatus.Failed;
            }

            foreach (var vendInfo in infoToSave)
                vendInfo.UpdateToVendor(_PurchaseOrder, vendToUpdate);

            // Failed is the default, so only a save that returns without throwing can set Success.
            var status = BaseUserControl.SaveStatus.Failed;

            // The clone is taken after the updaters have run, so it already holds the edits.
            // Restoring it on failure keeps those edits on the order while discarding any state
            // the failed Save may have left on the original.
            var clone = vendToUpdate.Clone();
            try
            {
                vendToUpdate.Save();
                status = BaseUserControl.SaveStatus.Success;
                // Clearing the clone after a successful save keeps the finally block from swapping
                // the saved vendor back out.
                clone = null;
            }
            catch (Exception e)
            {
                if (clone != null)
                    vendToUpdate = clone;
                // The clone is cleared once restored, so the finally block does not assign it a
                // second time.
                clone = null;
                StandardExceptionHandler.PublicInstance.HandleException(e);
            }
            finally
            {
                if (clone != null)
                    vendToUpdate = clone;
                // This runs on both paths, so the order's Vendor is replaced after every save
                // attempt, whether it succeeded or failed.
                _PurchaseOrder.Vendor = vendToUpdate;
            }
            return status;
        }
        #endregion
        #region Inventory Updates Notification
        /// <summary>
        /// Read-only wrapper over the weak event that PushUpdate raises and Subscribe adds to.
        /// </summary>
        private WeakEvent<EventArgs> InventoryUpdatedEvent
        {
            get { return _InventoryUpdatedEvent; }
        }
        /// <summary>
        /// Raises the inventory-updated event with this form as the sender, but only while the
        /// global notifier is enabled.
        /// </summary>
        public void PushUpdate(object sender, EventArgs e)
        {
            if (!InventoryLocallyUpdatedNotifier.Instance.Enabled)
                return;

            InventoryUpdatedEvent.Invoke(this, EventArgs.Empty);
        }
        /// <summary>
        /// A handler passed while the notifier is disabled is dropped, not queued, so it stays
        /// unregistered if the notifier is enabled later.
        /// </summary>
        public void Subscribe(EventHandler<EventArgs> handler)
        {
            if (!InventoryLocallyUpdatedNotifier.Instance.Enabled)
                return;
            InventoryUpdatedEvent.AddHandler(handler);
        }
        #endregion
        #region Inventory Count < 0
        /// <summary>
        /// Reacts to a server error reporting negative stock by naming the product and location in
        /// a question dialog. If the dialog returns Cancel, the save is scheduled again and Retry
        /// is returned. Every other outcome, including bad error data, returns ErrorHandled.
        /// </summary>
        protected UIConstants.ErrorHandlingStatus NegativeInventoryHandler(ServerReturnedError error, Exception ex, IRenrenexBusinessBase bo, object[] parameters)
        {
            // The id stays 0 when the error data has neither ProdId nor ItemId, and ProdId wins
            // when both are present.
            int productId = 0;
            try
            {
                if (error.Data.ContainsKey("ProdId"))
                    productId = (int)error.Data["ProdId"];
                else if (error.Data.ContainsKey("ItemId"))
                    productId = (int)error.Data["ItemId"];
                // LocationId and Sublocation are required. A missing key or a wrong type throws,
                // which the empty catch turns into ErrorHandled without any dialog.
                int locationId = (int)error.Data["LocationId"];
                string subLocation = (string)error.Data["Sublocation"];
                string message =
                    StandardExceptionHandler.GetNegativeInventoryString(productId, locationId, subLocation);
                // The trailing true is passed to ShowDialog along with the parent form, the
                // question type and the message.
                var result = DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Question, message, true);
                if (result == PopupDialogResult.Cancel)
                {
                    // BeginInvoke defers the repeat save until the current error handling has
                    // unwound. It reuses the first three original save parameters and adds true as
                    // the fourth, so parameters needs at least three entries or the catch absorbs
                    // the failure.
                    BeginInvoke(new SaveRecordDelegateInternal(SaveRecord),
                                                    new object[]{parameters[0], 
                                                        parameters[1], 
                                                        parameters[2], 
                                                        true});
                    // Retry is returned only on this path, after the new save has been queued.
                    return UIConstants.ErrorHandlingStatus.Retry;
                }
            }
            catch { }
            return UIConstants.ErrorHandlingStatus.ErrorHandled;
        }
        #endregion

        #region Rebinding Event Handling

        /// <summary>
        /// Points the whole form at another order. Layout and tab-icon updates are held off until
        /// every refresh step has run, and then ChangeTabsIcon runs once at the end.
        /// </summary>
        private void RebindPurchaseOrder(PurchaseOrder purchaseOrder)
        {
            this.SuspendLayout();

            // Save and sticky buttons are re-enabled on every rebind. RefreshUIFromSecurityRights
            // runs later in this method.
            bttnSave.Enabled = true;
            bttnSticky.Enabled = true;

            AvoidUpdatingTabIcons = true;
            // Tabs are rebuilt from the incoming order before the field is reassigned, so the tab
            // set matches the new order's workflow mode.
            AddOrRemoveTabPages(purchaseOrder);

            if (_PurchaseOrder != null)
            {
                // Handlers are removed from the outgoing order before the swap, so edits to that
                // order no longer reach this form.
                _PurchaseOrder.PropertyChanged -= _PurchaseOrder_VendorUpdatedEvent;
                _PurchaseOrder.PropertyChanged -= _PurchaseOrder_VendorBeforeChange;
                _PurchaseOrder.PropertyChanged -= _PurchaseOrder_CurrencyIdChanged;

            }
            _PurchaseOrder = purchaseOrder;

            RefreshDGVFormatting();
            if (_PurchaseOrder != null)
            {
                // The same three handlers are attached to the new order, which keeps each order
                // subscribed at most once across rebinds.
                _PurchaseOrder.PropertyChanged += _PurchaseOrder_VendorUpdatedEvent;
                _PurchaseOrder.PropertyChanged += _PurchaseOrder_VendorBeforeChange;
                _PurchaseOrder.PropertyChanged += _PurchaseOrder_CurrencyIdChanged;
            }

            // The rebinding runs as a delegate handed to WithoutNewRows together with the six
            // grids, the same way the quick buttons run.
            WithoutNewRows(delegate
            {
                // A shorter list has no row where a grid was, so each grid first goes to its first
                // row, unless a save has already left it past the end of its list.
                foreach (BindingSource bind in BindingSources)
                    if (bind.Position < bind.Count)
                        bind.Position = 0;
                // The order binding source and the five line-list binding sources are each pointed
                // at the matching list of the new order.
                purchaseOrderBindingSource.DataSource = _PurchaseOrder;
                purchaseOrderLineListBindingSource.DataSource = _PurchaseOrder.PurchaseOrderLineList;
                purchaseOrderReceiveLineListBindingSource.DataSource = _PurchaseOrder.PurchaseOrderReceiveLineList;
                purchaseOrderPaymentLineListBindingSource.DataSource = _PurchaseOrder.PurchaseOrderPaymentLineList;
                purchaseOrderReturnLineListBindingSource.DataSource = _PurchaseOrder.PurchaseOrderReturnLineList;
                purchaseOrderUnstockLineListBindingSource.DataSource = _PurchaseOrder.PurchaseOrderUnstockLineList;

                foreach (BindingSource bind in BindingSources)
                {
                    // ResetBindings(false) makes bound controls re-read every item while telling
                    // them that the list schema is unchanged.
                    bind.ResetBindings(false);
                }
            }, GetTables());

            // These refreshes read the new _PurchaseOrder, so they must stay after the field and
            // the binding sources have been updated.
            ShowHideTaxFieldsFromPurchaseOrder();
            RefreshAddressesFromVendor();
            ChangeControlsStateBasedOnOrderStatus();
            UpdateStickiesFromObject();
            UpdatePrintOptions();

            UpdateVersionEnabled();
            RefreshAttachmentDisplay();
            UpdateShowShipping();
            RefreshEntityComboBoxes();
            RefreshExchangeRate();
            RefreshTextImageCells();
            // The flag is true only while RefreshUIFromSecurityRights runs, so other code can tell
            // a rebind-driven refresh from other calls.
            refreshingUIFromBinding = true;
            RefreshUIFromSecurityRights();
            refreshingUIFromBinding = false;

            UILanguage.UpdateContextMenuStrip(ctrlVendorAddresses.ContextMenuStrip);
            UILanguage.UpdateContextMenuStrip(ctrlShipToAddresses.ContextMenuStrip);

            // Records which order id the form now shows.
            _CurrentShowingId = _PurchaseOrder.PurchaseOrderId;
            AvoidUpdatingTabIcons = false;
            ChangeTabsIcon();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Returns a new array of the six order grids on each call. It is passed to every
        /// WithoutNewRows call in this file.
        /// </summary>
        private RenrenexDataGridView[] GetTables()
        {
            return new RenrenexDataGridView[] { ctrlOrderTable, ctrlReceiveTable, ctrlPaymentTable, ctrlReturnTable, ctrlUnstockTable, ctrlSWOrderTable };
        }

        #endregion
        #region Icon updating
        /// <summary>
        /// Makes the received and unstocked image columns redraw from their current values after a
        /// rebind.
        /// </summary>
        private void RefreshTextImageCells()
        {
            receiveIsReceivedColumn.ChangeUIFromValue();
            unstockIsUnstockedColumn.ChangeUIFromValue();
        }
        #endregion
        #region Attachments
        /// <summary>
        /// Opens the attachment dialog modally over the parent form with the purchasing theme and
        /// the edit right. The attachment caption is refreshed when the dialog closes.
        /// </summary>
        private void bttnAttachment_Click(object sender, EventArgs e)
        {
            // The Enabled check also covers the context-menu item, which calls this handler
            // directly.
            if (!bttnAttachment.Enabled)
                return;
            try
            {
                using (var fm = new FmAttachment(_PurchaseOrder, _PurchaseOrder.PurchaseOrderAttachmentList, ColorSchemeConstants.PurchasingModuleTheme, Base.Security.AccessRights.PUR_PurchaseOrder_Edit))
                {
                    // The handler is attached before ShowDialog, so it runs while the dialog is
                    // still inside the using block.
                    fm.FormClosed += (s, args) => RefreshAttachmentDisplay();
                    fm.ShowDialog(ParentForm);
                }
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }
        }

        private void addAttachmentToolStripMenuItem_Click(object sender, EventArgs e)
        {
            bttnAttachment_Click(sender, e);
        }

        /// <summary>
        /// Counts the attachments edited since the last save, or else the saved ones.
        /// </summary>
        private void RefreshAttachmentDisplay()
        {
            // UpdateAttachments is used whenever it is non-null, even if it is empty. A null value
            // falls back to the saved list.
            int count = _PurchaseOrder.UpdateAttachments != null ? _PurchaseOrder.UpdateAttachments.Count : _PurchaseOrder.PurchaseOrderAttachmentList.Count;
            bttnAttachment.Text = LanguageHelper.GetResource("Attachment");
            // For example, three attachments give the localized "Attachment" text followed by "
            // (3)", and zero attachments leave the plain text.
            if (count > 0)
                bttnAttachment.Text += " (" + count + ")";
        }
        #endregion
        #region Shipping
        /// <summary>
        /// Shows the shipping fields of the order when it shows shipping. The link offers the other
        /// state, and only while the order allows the change.
        /// </summary>
        private void UpdateShowShipping()
        {
            // The link text names the action a click would take, so a shown order reads "Hide
            // Shipping Info".
            ctrlToggleShipping.Text = LanguageHelper.GetResource(_PurchaseOrder.ShowShipping ? "Hide Shipping Info" : "Show Shipping Info");
            ctrlToggleShipping.Enabled = _PurchaseOrder.CanToggleShipping();
            // Custom, order, simple-order and invoice fields are re-laid out each time, because
            // their visible sets depend on ShowShipping.
            RefreshCustomFields();
            ShowHideOrderFields();
            ShowHideSWOrderFields();
            ShowHideInvoiceFields();
        }

        private void ctrlToggleShipping_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The state is checked again here, so a click cannot flip the flag while the order
            // forbids it.
            if (!_PurchaseOrder.CanToggleShipping())
                return;
            _PurchaseOrder.ShowShipping = !_PurchaseOrder.ShowShipping;
            UpdateShowShipping();
            // Tax fields are refreshed here as well, which UpdateShowShipping does not do on its
            // own.
            ShowHideTaxFieldsFromPurchaseOrder();
        }
        #endregion
        #region Sticky Controlling

        private void bttnSticky_ButtonClick(object sender, EventArgs e)
        {
            // A click on the main part of the split button opens its drop-down instead of adding a
            // sticky.
            bttnSticky.ShowDropDown();
        }

        /// <summary>
        /// Rebuilds the panel's stickies from the order. Every existing control sticky is removed
        /// first, then one is inserted per saved sticky at its stored position, size, colour and
        /// text.
        /// </summary>
        private void UpdateStickiesFromObject()
        {
            var manager = ctrlMainOrderPanel.StickyManager;
            manager.DeleteAllStickies(ctrlMainOrderPanel, false);
            foreach (var sticky in _PurchaseOrder.PurchaseOrderStickyList)
            {
                var loc = new Point(sticky.LocationX, sticky.LocationY);
                var newSticky = manager.InsertSticky(ctrlMainOrderPanel, false, loc, sticky.Width, sticky.Height, (CtrlStickyNote.Colour)sticky.Colour, sticky.Text);
                // Copying the saved id onto the control is what lets UpdateStickiesToObject match
                // the control back to its row.
                newSticky.StickyNoteId = sticky.PurchaseOrderStickyId;
                newSticky.Show();
            }
            RefreshStickyDisplay();
        }

        /// <summary>
        /// Writes the panel's stickies back to the order's list in three passes. It updates rows
        /// whose id matches a control, removes rows with no matching control, and adds rows for
        /// controls with no id. For example, rows 7 and 9 with controls 7 and a new control (id 0)
        /// leave row 7 updated, row 9 removed and one new row added.
        /// </summary>
        private void UpdateStickiesToObject()
        {
            var manager = ctrlMainOrderPanel.StickyManager;
            var toDelete = new List<PurchaseOrderSticky>();
            // The set records controls already matched to a row. An unsaved row and an unsaved
            // control can both carry id 0, and the set keeps such a matched control from being
            // added a second time.
            var handled = new HashedSet<CtrlStickyNote>();
            bool isProcessed = false;
            foreach (var objSticky in _PurchaseOrder.PurchaseOrderStickyList)
            {
                isProcessed = false;
                // Each row stops at its first control with an equal id.
                foreach (var ctrlSticky in manager)
                {
                    if (ctrlSticky.StickyNoteId == objSticky.PurchaseOrderStickyId)
                    {
                        objSticky.LocationX = ctrlSticky.Location.X;
                        objSticky.LocationY = ctrlSticky.Location.Y;
                        objSticky.Width = ctrlSticky.Width;
                        objSticky.Height = ctrlSticky.Height;
                        objSticky.Colour = (int)ctrlSticky.CurrentColour;
                        objSticky.Text = ctrlSticky.Text;
                        isProcessed = true;
                        handled.Add(ctrlSticky);
                        break;
                    }
                }
                if (!isProcessed)
                {
                    toDelete.Add(objSticky);
                }
            }
            // Removals are collected first and applied after the loop, because removing from the
            // list while enumerating it would invalidate the enumerator.
            foreach (var delete in toDelete)
                _PurchaseOrder.PurchaseOrderStickyList.Remove(delete);

            PurchaseOrderSticky newSticky;
            foreach (var ctrlSticky in manager)
            {
                // Only controls without a stored id (zero or negative) become new rows, and each
                // new row gets the control's position, size, colour and text.
                if (ctrlSticky.StickyNoteId <= 0 && !handled.Contains(ctrlSticky))
                {
                    newSticky = _PurchaseOrder.PurchaseOrderStickyList.AddNew();
                    newSticky.LocationX = ctrlSticky.Location.X;
                    newSticky.LocationY = ctrlSticky.Location.Y;
                    newSticky.Width = ctrlSticky.Width;
                    newSticky.Height = ctrlSticky.Height;
                    newSticky.Colour = (int)ctrlSticky.CurrentColour;
                    newSticky.Text = ctrlSticky.Text;
                }
            }
        }

        private void bttnAddSticky_Click(object sender, EventArgs e)
        {
            if (!bttnSticky.Enabled)
                return;
            // The sticky is inserted through the panel's manager with the manager's default
            // placement. The caption count is then refreshed, and the action is queued for usage
            // tracking.
            ctrlMainOrderPanel.StickyManager.InsertSticky(ctrlMainOrderPanel);
            RefreshStickyDisplay();
            UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Purchase, UsageTracker.Entity.Purchase_PO, UsageTracker.Action.Sticky);
        }

        private void bttnStickiesControl_Click(object sender, EventArgs e)
        {
            // Returns without toggling when the show/hide menu item is disabled.
            if (!showHideStickiesToolStripMenuItem.Enabled)
                return;
            ctrlMainOrderPanel.StickyManager.IsShowingStickies = !ctrlMainOrderPanel.StickyManager.IsShowingStickies;
            RefreshStickyDisplay();
        }

        public void HideAllStickies()
        {
            ctrlMainOrderPanel.StickyManager.IsShowingStickies = false;
            RefreshStickyDisplay();
        }

        /// <summary>
        /// Sets the sticky caption to "Sticky" plus the count, for example " (2)" for two notes.
        /// The show/hide item and its separator are hidden only while stickies are showing and
        /// there are none. In every other case the item is visible and its check mark follows
        /// IsShowingStickies.
        /// </summary>
        public void RefreshStickyDisplay()
        {
            int count = ctrlMainOrderPanel.StickyManager.Count;
            bttnSticky.Text = UILanguage.GetUpdatedResource("Sticky");
            if (count > 0)
            {
                bttnSticky.Text += " (" + count + ")";
            }
            if (ctrlMainOrderPanel.StickyManager.IsShowingStickies)
            {
                if (count == 0)
                {
                    toolStripSeparatorShowHideStickies.Visible = false;
                    showHideStickiesToolStripMenuItem.Visible = false;
                }
                else
                {
                    toolStripSeparatorShowHideStickies.Visible = true;
                    showHideStickiesToolStripMenuItem.Visible = true;
                    showHideStickiesToolStripMenuItem.Checked = true;
                    showHideStickiesToolStripMenuItem.Text = UILanguage.GetUpdatedResource("Show Stickies");
                }
            }
            else
            {
                toolStripSeparatorShowHideStickies.Visible = true;
                showHideStickiesToolStripMenuItem.Visible = true;
                showHideStickiesToolStripMenuItem.Checked = false;
                showHideStickiesToolStripMenuItem.Text = UILanguage.GetUpdatedResource("Show Stickies");
            }
        }

        public void DeleteSticky(CtrlStickyNote toDelete)
        {
            // Always raises an application-flow exception, because deletion belongs to the panel
            // that owns the stickies.
            ApplicationFlowException.ThrowNewApplicationFlowException("The custom panel that actual owns those sticky should already handle deleting the stickies.");
        }
        #endregion

        #region Show bar with tax fields and receive locations based on properties
        private void ShowHideTaxFieldsFromPurchaseOrder()
        {
            // The three flags are computed separately and passed to ShowHideTaxes together.
            ShowHideTaxes(GetShowTax1(), GetShowTax2(), GetShowTaxOnShipping());
        }
        public int OrderTaxCodeId
        {
            get { return orderTaxCodeId; }
            // Before any order is bound, the value is only stored. Once an order is bound, each
            // assignment also re-evaluates the tax fields.
            set
            {
                orderTaxCodeId = value;
                if (_PurchaseOrder != null)
                {
                    ShowHideTaxFieldsFromPurchaseOrder();
                }
            }
        }
        #endregion

        #region Status Handling
        private void ctrlOrderStatus_SelectedValueChanged(object sender, EventArgs e)
        {
            // Skips status changes that fire while the combo has no data source or no order is
            // bound.
            if (ctrlOrderStatus.DataSource != null && _PurchaseOrder != null)
            {
                ChangeControlsStateBasedOnOrderStatus();
            }
        }
        private void UpdateVersionEnabled()
        {
            // Versions exist only for saved orders, so the button stays disabled on a new order.
            bttnVersions.Enabled = !_PurchaseOrder.IsNew;
        }
        private void ChangeControlsStateBasedOnOrderStatus()
        {
            ChangeTablesState();

            string buttonText = LanguageHelper.GetResource("Re-open Order");
            // "Cancel Order" appears only for an unprocessed order that is not already cancelled.
            // Every other state reads "Re-open Order", which matches the branches taken in
            // HandleCancel.
            if (_PurchaseOrder.IsOrderUnprocessed() && _PurchaseOrder.OrderStatus != (int)EnumPurchaseOrderStatus.Enums.Cancelled)
                buttonText = LanguageHelper.GetResource("Cancel Order");
            ctrlCancelOrder.Text = buttonText;
            ctrlSWCancelOrder.Text = buttonText;
            // A cancelled order disables editing. SetEnableControls further limits some controls
            // on completed orders.
            SetEnableControls(_PurchaseOrder.OrderStatus != (int)EnumPurchaseOrderStatus.Enums.Cancelled);
        }


        private void ChangeTablesState()
        {
            SetTableLineItemsReadOnlyIfNeeded();
        }

        private void SetTableLineItemsReadOnlyIfNeeded()
        {
            UpdateReceiveItemsReadOnly();
            UpdateUnstockItemsReadOnly();
        }
        /// <summary>
        /// Makes each unstock row read-only exactly when its line is unstocked, unless the grid has
        /// its own read-only mode. Rows with no bound item are skipped, and a failed cast is
        /// ignored row by row.
        /// </summary>
        private void UpdateUnstockItemsReadOnly()
        {
            if (ctrlUnstockTable.CustomReadOnly)
                return;
            foreach (DataGridViewRow row in ctrlUnstockTable.Rows)
            {
                if (row.DataBoundItem != null)
                {
                    try
                    {
                        var item = (PurchaseOrderUnstockLine)row.DataBoundItem;
                        // The property is written only when it differs, which avoids extra grid
                        // updates on rows that already match.
                        if (row.ReadOnly != item.IsUnstocked)
                        {
                            row.ReadOnly = item.IsUnstocked;
                        }
                    }
                    catch { }
                }
            }
        }

        /// <summary>
        /// Same rule for receive rows, keyed on IsReceived.
        /// </summary>
        private void UpdateReceiveItemsReadOnly()
        {
            if (ctrlReceiveTable.CustomReadOnly)
                return;
            foreach (DataGridViewRow row in ctrlReceiveTable.Rows)
            {
                if (row.DataBoundItem != null)
                {
                    try
                    {
                        var item = (PurchaseOrderReceiveLine)row.DataBoundItem;
                        if (row.ReadOnly != item.IsReceived)
                        {
                            row.ReadOnly = item.IsReceived;
                        }
                    }
                    catch { }
                }
            }
        }

        public bool AvoidUpdatingTabIcons
        {
            get { return _AvoidUpdatingTabIcons; }
            set { _AvoidUpdatingTabIcons = value; }
        }

        /// <summary>
        /// Rebuilds the tab set for the order's mode: two tabs for the simple workflow and six for
        /// the full one, with the mode-switch tab always last. The switch tab's caption names the
        /// other mode. A matching tab count skips the rebuild, so the counts here must follow the
        /// pages added below.
        /// </summary>
        private void AddOrRemoveTabPages(PurchaseOrder order)
        {
            if (order.IsFullWorkflow == false && tabControl1.TabCount == 2)
                return;
            if (order.IsFullWorkflow == true && tabControl1.TabCount == 6)
                return;

            tabControl1.TabPages.Clear();

            if (order.IsFullWorkflow == false)
            {
                tabControl1.TabPages.Add(tabPageSWOrder);
                tabControl1.TabPages.Add(tabPageLessMore);
                tabPageLessMore.Text = LanguageHelper.GetResource(" Advanced");
            }
            else
            {
                tabControl1.TabPages.Add(tabPageOrder);
                tabControl1.TabPages.Add(tabPageReceive);
                tabControl1.TabPages.Add(tabPagePayment);
                tabControl1.TabPages.Add(tabPageReturn);
                tabControl1.TabPages.Add(tabPageUnstock);
                tabControl1.TabPages.Add(tabPageLessMore);
                tabPageLessMore.Text = LanguageHelper.GetResource(" Simple");
            }
        }

        /// <summary>
        /// Selecting the last tab switches the order to the other mode and shows that mode's tabs,
        /// the first one selected.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Any other tab, or an unbound form, leaves the mode unchanged.
            if (tabControl1.SelectedTab != tabPageLessMore || _PurchaseOrder == null)
                return;
            _PurchaseOrder.IsFullWorkflow = !_PurchaseOrder.IsFullWorkflow;
            AddOrRemoveTabPages(_PurchaseOrder);
            // Selecting index 0 raises this handler again, but the first tab is never the switch
            // tab, so that call returns at once.
            tabControl1.SelectedIndex = 0;
            UpdatePrintOptions();
        }

        /// <summary>
        /// Enables or disables the order's editing controls. The first group also stays disabled on
        /// a completed order even when enable is true.
        /// </summary>
        private void SetEnableControls(bool enable)
        {
            var customEnableControls = new Control[]
                                           {
                                               ctrlOrderExtra,
                                               ctrlAncillaryCosts,
                                               ctrlOrderTaxCode,
                                               ctrlOrderCurrency,
                                               ctrlExchangeRate,
											   ctrlSWFreight,
											   ctrlSWAncillaryCosts,
											   ctrlSWTaxingScheme,
											   ctrlSWCurrency,
								ctrlSWExchangeRate
                                           };

			foreach (Control c in customEnableControls)
    		{
			    c.Enabled = enable && !_PurchaseOrder.IsCompleted();
    		}
               
            var customControls = new Control[]
                                     {
                                         ctrlOrderStatus,
                                         ctrlCancelOrder,
                                         ctrlOrderTax1,
                                         ctrlOrderTax2,
                                         ctrlPaymentTax1,
                                         ctrlPaymentTax2,
                                         ctrlReturnTax1,
                                         ctrlReturnTax2
                                     };
            var tabs = DynamicTabs.OfType<Control>();
            // Both control groups are handed to UIHelper.SetEnableControls with the main panel,
            // the dynamic tabs and the unstock tab page.
            UIHelper.SetEnableControls(enable, ctrlMainOrderPanel, tabs, new[] { tabPageUnstock }, customControls.Union(customEnableControls));
        }

        #endregion

        #region Event handling for CtrlOrderTable
        private void ctrlOrderTable_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
			//swallow error based on this ridiculous issue: http://connect.microsoft.com/VisualStudio/feedback/ViewFeedback.aspx?FeedbackID=260081
            if (e.Cancel && !e.ThrowException && e.ColumnIndex == 5)
                return;

            log.Warn("CtrlPurchaseOrderForm Error ctrlOrderTable_DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("CtrlPurchaseOrderForm Error ctrlOrderTable_DataError End   -------------");
        }
        private void ctrlReceiveTable_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
			//swallow error based on this ridiculous issue: http://connect.microsoft.com/VisualStudio/feedback/ViewFeedback.aspx?FeedbackID=260081
            if (e.Cancel && !e.ThrowException && e.ColumnIndex == 3)
                return;

            log.Warn("CtrlPurchaseOrderForm Error ctrlReceiveTable_DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("CtrlPurchaseOrderForm Error ctrlReceiveTable_DataError End   -------------");
        }
        private void ctrlPaymentTable_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
			//swallow error based on this ridiculous issue: http://connect.microsoft.com/VisualStudio/feedback/ViewFeedback.aspx?FeedbackID=260081
            if (e.Cancel && !e.ThrowException && e.ColumnIndex == 5)
                return;

            log.Warn("CtrlPurchaseOrderForm Error ctrlPaymentTable_DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("CtrlPurchaseOrderForm Error ctrlPaymentTable_DataError End   -------------");
        }
        private void ctrlReturnTable_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
			//swallow error based on this ridiculous issue: http://connect.microsoft.com/VisualStudio/feedback/ViewFeedback.aspx?FeedbackID=260081
            if (e.Cancel && !e.ThrowException)
                return;

            log.Warn("CtrlPurchaseOrderForm Error ctrlReturnTable_DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("CtrlPurchaseOrderForm Error ctrlReturnTable_DataError End   -------------");
        }
        private void ctrlUnstockTable_DataError(object sender, System.Windows.Forms.DataGridViewDataErrorEventArgs e)
        {
			//swallow error based on this ridiculous issue: http://connect.microsoft.com/VisualStudio/feedback/ViewFeedback.aspx?FeedbackID=260081
            if (e.Cancel && !e.ThrowException && e.ColumnIndex == 3)
                return;

            log.Warn("CtrlPurchaseOrderForm Error ctrlUnstockTable_DataError Start -------------");
            log.Warn(" Col : " + e.ColumnIndex + "  , Row : " + e.RowIndex);
            log.Debug(e.Exception.Message);
            log.Debug(e.Exception.StackTrace);
            log.Warn("CtrlPurchaseOrderForm Error ctrlUnstockTable_DataError End   -------------");
        }

        #endregion

        #region Quick Buttons
        private void ctrlQuickOrder_Click(object sender, EventArgs e)
        {
            // Each quick action runs the order's matching method inside WithoutNewRows with the
            // six grids.
            WithoutNewRows(_PurchaseOrder.QuickOrder, GetTables());
        }

        private void ctrlQuickReceive_Click(object sender, EventArgs e)
        {
            WithoutNewRows(_PurchaseOrder.QuickReceive, GetTables());
        }

        private void ctrlQuickPayment_Click(object sender, EventArgs e)
        {
        }

        private void ctrlQuickReturn_Click(object sender, EventArgs e)
        {
            WithoutNewRows(_PurchaseOrder.QuickReturn, GetTables());
        }

        /// <summary>
        /// The choice is written at once, as turning it on refills the invoice.
        /// </summary>
        private void ctrlAutoInvoice_Click(object sender, EventArgs e)
        {
            WithoutNewRows(delegate { _PurchaseOrder.AutoInvoice = ctrlAutoInvoice.Checked; }, GetTables());
        }

        private void ctrlQuickUnstock_Click(object sender, EventArgs e)
        {
            try
            {
                var isSuccess = true;
                // isSuccess starts true, so only an explicit false from QuickUnstock produces a
                // warning.
                WithoutNewRows(delegate { isSuccess = _PurchaseOrder.QuickUnstock(); }, GetTables());
                if (!isSuccess)
                {
                    // The dialog appears only when the preference equals 1, but the status-bar
                    // text is always set. A parent that is not an IFormWithStatusBar throws, and
                    // the catch reports it.
                    if (PersonalPreferences.Instance.ShowWarningDialog == 1)
                        DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Info, "Warning:  Insufficient stock to do unstocking");

                    ((IFormWithStatusBar)ParentForm).ShowStatusbarText("Warning:  Insufficient stock to do unstocking");
                }
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }

        }
        #endregion

        #region Cancel, Reopening, UnCancelling
        private void ctrlCancelOrder_Click(object sender, EventArgs e)
        {
            // Delegates to HandleCancel, whose outcome depends on the order's status.
            HandleCancel();
        }

        private void HandleCancel()
        {
            switch (_PurchaseOrder.OrderStatus)
            {
                case (int)EnumPurchaseOrderStatus.Enums.InProgress:
                case (int)EnumPurchaseOrderStatus.Enums.Open:
                    // For open or in-progress orders, an unprocessed order is cancelled and a
                    // processed one is reopened after a confirmation that depends on the workflow
                    // mode and on payments.
                    if (_PurchaseOrder.IsOrderUnprocessed())//if it is unprocessed, then cancel the order
                        CancelOrder();
                    else//otherwise, re-open the order for editing.
                    {
                        PopupDialogResult result;
                        // The full workflow always asks first. The simple workflow asks only when
                        // an amount has been paid, so a simple order with nothing paid is reopened
                        // without any prompt.
                        if (_PurchaseOrder.IsFullWorkflow)
                            result = DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "Reopening the order will delete all the received information.  Continue?");
                        else if (_PurchaseOrder.AmountPaid != 0)
                            result = DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "Reopening the order will clear all the payment information.  Continue?");
                        else
                            result = PopupDialogResult.Proceed;
                        if (result == PopupDialogResult.Cancel)
                            break;
                        ReopenOrder();
                    }
                    break;
                // A cancelled order is restored without a confirmation.
                case (int)EnumPurchaseOrderStatus.Enums.Cancelled:
                    ReopenCancelledOrder();
                    break;
                // Any other status asks first and then reopens the order, which the warning
                // describes as reversing inventory movements and payment records.
                default:
                    PopupDialogResult result1 = DlgPopupDialog.ShowDialog(ParentForm, PopupDialogType.Warning, "Reopening the completed order will reverse all inventory movements and payment records.  Continue?");
                    if (result1 == PopupDialogResult.Cancel)
                        break;
                    ReopenOrder();
                    break;
            }
        }

        /// <summary>
        /// Reopening goes through SaveRecord with PreSaveOperationReopen, so the change is
        /// persisted. The messages supply the progress, success and failure texts, with the second
        /// slot left null.
        /// </summary>
        private void ReopenOrder()
        {
            var msgs = new BaseUserControl.SaveMessages(
                 "Re-opening Purchase Order...",
                 null,
                 "Order is Re-opened!",
                 "Failed to re-open order.  Changes are NOT saved.  Please try again."
                 );
            SaveRecord(PreSaveOperationReopen, null, msgs);
        }
        #endregion
	}
}
