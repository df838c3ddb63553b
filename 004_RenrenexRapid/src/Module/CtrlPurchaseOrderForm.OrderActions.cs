/*
 * Runs the purchase order form's order actions and keeps its screen in step with the bound order.
 * Each action button wraps a pre-save operation and its status texts in SaveMessages and passes
 * them to SaveRecord, which does the save. Vendor and ship-to address menus are rebuilt from the
 * vendor's addresses and the shared receiving-address cache; each menu item's Name carries a
 * record id, which newAddress_Click parses back to fill the address controls. Grid row changes
 * recompute the tab icons, and the rest covers the vendor-change prompt, access rights, toolbar
 * shortcut keys and printing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Renrenex.Rapid.Base;
using AccessRights = Renrenex.Rapid.Base.Security.AccessRights;
using Renrenex.Rapid.Base.CustomDocument;
using Csla;
namespace Renrenex.Rapid.Module
{
    public partial class CtrlPurchaseOrderForm :
        BaseCtrlForm, ICtrlDetails,
        IAllowNavigateAway, IStickyControl, ISecuredControl, IControlByOptions,
        IInventoryUpdated
    {
        private void ReopenCancelledOrder()
        {
            // The texts are, in order, the progress text, a null, the success text and the failure
            // text; SaveRecord runs PreSaveOperationReopen before saving.
            Renrenex.Rapid.Base.BaseUserControl.SaveMessages saveMessages =
                new BaseUserControl.SaveMessages("Re-opening Cancelled Purchase Order...", null, "Order is Re-opened!", "Failed to re-open order.  Changes are NOT saved.  Please try again.");

            SaveRecord(PreSaveOperationReopen, null, saveMessages);
        }
        public void CancelOrder()
        {
            Renrenex.Rapid.Base.BaseUserControl.SaveMessages saveMessages =
                new BaseUserControl.SaveMessages("Cancelling Purchase Order...", null, "Order is Cancelled!", "Failed to cancel order.  Changes are NOT saved.  Please try again.");

            // Unlike the other actions, CancelOrder is public and passes an extra true to
            // SaveRecord.
            SaveRecord(PreSaveOperationCancel, null, saveMessages, true);
        }
        private void ctrlSWCancelOrder_Click(object sender, EventArgs e)
        {
            HandleCancel();
        }
        private void ctrlPaid_Click(object sender, EventArgs e)
        {
            // Each action handler below follows one pattern: build its status texts, then let
            // SaveRecord run the named pre-save operation and save.
            BaseUserControl.SaveMessages saveMessages = new BaseUserControl.SaveMessages("Paying Purchase Order...", null, "Order is Paid!", "Failed to pay order.  Changes are NOT saved.  Please try again.");

            SaveRecord(PreSaveOperationPayOrder, null, saveMessages);
        }
        private void ctrlSWPaidInFull_Click(object sender, EventArgs e)
        {
            BaseUserControl.SaveMessages saveMessages = new BaseUserControl.SaveMessages("Paying Purchase Order...", null, "Order is Paid!", "Failed to pay order.  Changes are NOT saved.  Please try again.");
            // The full-workflow Paid button and this one share texts but run different pre-save
            // operations.
            SaveRecord(PreSaveOperationPayOrderSW, null, saveMessages);
        }
        private void ctrlRefund_Click(object sender, EventArgs e)
        {
            BaseUserControl.SaveMessages saveMessages = new BaseUserControl.SaveMessages("Refunding Purchase Order...", null, "Return is refunded!", "Failed to refund returns.  Changes are NOT saved.  Please try again.");

            SaveRecord(PreSaveOperationRefundOrder, null, saveMessages);
        }
        private void ctrlCompleteOrder_Click(object sender, EventArgs e)
        {
            BaseUserControl.SaveMessages saveMessages = new BaseUserControl.SaveMessages("Completing Purchase Order...", null, "Order is completed!", "Failed to complete order.  Changes are NOT saved.  Please try again.");

            SaveRecord(PreSaveOperationCompleteOrder, null, saveMessages);
        }
        private void ctrlSWComplete_Click(object sender, EventArgs e)
        {
            BaseUserControl.SaveMessages saveMessages = new BaseUserControl.SaveMessages("Completing Purchase Order...", null, "Order is completed!", "Failed to complete order.  Changes are NOT saved.  Please try again.");

            SaveRecord(PreSaveOperationSWComplete, null, saveMessages);
        }
        private void ctrlReceiveAndPay_Click(object sender, EventArgs e)
        {
            // Same progress and failure texts as the plain complete action; only the success text
            // says the order is also paid.
            BaseUserControl.SaveMessages saveMessages = new BaseUserControl.SaveMessages("Completing Purchase Order...", null, "Order is completed and paid!", "Failed to complete order.  Changes are NOT saved.  Please try again.");

            SaveRecord(PreSaveOperationSWCompleteAndPay, null, saveMessages);
        }
        private void ctrlReceiveAll_Click(object sender, EventArgs e)
        {
            BaseUserControl.SaveMessages saveMessages = new BaseUserControl.SaveMessages("Receiving all products in Purchase Order...", null, "All products in the Purchase Order have been received!", "Failed to receive products.  Changes are NOT saved.  Please try again.");

            SaveRecord(PreSaveOperationReceiveAll, null, saveMessages);

        }
        private void ctrlUnstockAll_Click(object sender, EventArgs e)
        {
            BaseUserControl.SaveMessages saveMessages = new BaseUserControl.SaveMessages("Unstocking all products...", null, "All products are unstocked!", "Failed to unstock.  Changes are NOT saved.  Please try again.");

            SaveRecord(PreSaveOperationUnstockAll, null, saveMessages);

        }
        void _PurchaseOrder_VendorBeforeChange(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // The order signals an upcoming vendor change through PropertyChanged with a
            // pseudo-property name; every other property name is ignored here.
            if (e.PropertyName != "VendorBeforeChange")
                return;

            PurchaseOrder purchaseOrder = (PurchaseOrder)sender;
            // Overwrite is set before any check, so each early return below leaves Overwrite as
            // the answer.
            purchaseOrder.CancelVendorChange = PurchaseOrder.VendorChangePromptResult.Overwrite;

            // No prompt is shown when there was no previous vendor or the order has never been
            // saved, so the defaults of the new vendor apply as the Overwrite result.
            if (purchaseOrder.Vendor == null)
                return;
            if (purchaseOrder.IsNew)
                return;

            // Three buttons; the code maps the Cancel result to DontOverwrite and the third button
            // to Cancel, and any other result keeps Overwrite.
            PopupDialogResult result = DlgPopupDialog.ShowDialog(
                this.ParentForm, PopupDialogType.Question3Bttns,
                "Overwrite", "Don't Overwrite", "Cancel",
                "Do you want to overwrite the existing order information with the defaults for the selected vendor?", false);

            // A dialog closed without a choice leaves the Overwrite result.
            if (result == PopupDialogResult.None)
                return;

            if (result == PopupDialogResult.Cancel)
            {
                purchaseOrder.CancelVendorChange = PurchaseOrder.VendorChangePromptResult.DontOverwrite;
                return;
            }

            if (result == PopupDialogResult.Bttn3)
            {
                // Besides reporting Cancel, the vendor control is set back to the order's
                // VendorId.
                purchaseOrder.CancelVendorChange = PurchaseOrder.VendorChangePromptResult.Cancel;
                ctrlVendor.Value = purchaseOrder.VendorId;
                return;
            }
        }
        void _PurchaseOrder_VendorUpdatedEvent(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to VendorId rebuilds the vendor address menu.
            if (e.PropertyName == "VendorId")
                RefreshAddressesFromVendor();
        }
        /// <summary>
        /// Removes menu items from the end down to index 1, so the first item is always kept, then
        /// adds one item per vendor address in GetSortedAddresses order.
        /// </summary>
        private void RefreshAddressesFromVendor()
        {
            // Refresh Addresses list:
            for (int i = ctrlVendorAddresses.ContextMenuStrip.Items.Count - 1; i > 0; i--)
                ctrlVendorAddresses.ContextMenuStrip.Items.RemoveAt(i);

            // With no vendor the address menu button is hidden rather than left with only its
            // first item.
            if (_PurchaseOrder.Vendor == null)
            {
                ctrlVendorAddresses.Visible = false;
            }
            else
            {
                ctrlVendorAddresses.Visible = true;
                ToolStripMenuItem ts;
                foreach (VendorAddress va in _PurchaseOrder.Vendor.GetSortedAddresses())
                {
                    ts = new ToolStripMenuItem();
                    ts.Size = new System.Drawing.Size(157, 22);
                    ts.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
                    ts.Text = va.Name;
                    // The VendorAddressId is appended to this prefix; newAddress_Click parses it
                    // back, so the prefix and format must stay in step with that handler.
                    ts.Name = "VendorAdditionalVendorAddress" + va.VendorAddressId;
                    ts.Click += new System.EventHandler(newAddress_Click);

                    ctrlVendorAddresses.ContextMenuStrip.Items.Add(ts);
                }
            }
        }

        private void InitShipToAddresses()
        {
            RefreshShipToAddresses();
            // After the first fill, every cache update event rebuilds the ship-to menu through the
            // handler below.
            ReceivingAddressCacheListManager.Instance.WeakSubscribe(ReceivingAddressCacheListManager_CacheUpdatedEvent);
        }

        private void InitTabs()
        {
            // Each dynamic tab is registered with UILanguage, which also updates it.
            foreach (TabPage t in this.DynamicTabs)
                UILanguage.RegisterAndUpdateDynamicTab(t);
        }

        delegate void RefreshShipToAddresses_Callback();
        /// <summary>
        /// Cache events can arrive on another thread, so the call is re-posted to the UI thread
        /// with BeginInvoke, which needs a live handle; hence the early return when disposed or
        /// without a handle. The removal loop keeps item 0 and the last two items: with two cached
        /// addresses Count is 5, so i runs 2 then 1 and removes exactly those two.
        /// </summary>
        private void RefreshShipToAddresses()
        {
            if (this.IsDisposed || !this.IsHandleCreated)
                return;
            if (this.InvokeRequired)
            {
                RefreshShipToAddresses_Callback d = new RefreshShipToAddresses_Callback(RefreshShipToAddresses);
                this.BeginInvoke(d);
                return;
            }
            // Refresh Addresses list:
            for (int i = ctrlShipToAddresses.ContextMenuStrip.Items.Count - 3; i > 0; i--)
                ctrlShipToAddresses.ContextMenuStrip.Items.RemoveAt(i);

            ToolStripMenuItem ts;
            foreach (ReceivingAddressCacheObject ra in ReceivingAddressCacheListManager.Instance.Cache)
            {
                ts = new ToolStripMenuItem();
                ts.ForeColor = System.Drawing.Color.FromArgb(90, 90, 90);
                ts.Size = new System.Drawing.Size(157, 22);
                ts.Text = ra.Name;
                ts.Name = "ReceivingAdditionalShipToAddress" + ra.ReceivingAddressId;
                ts.Click += new System.EventHandler(newAddress_Click);
                // Each insert goes at index 1, pushing earlier ones down, so the menu shows the
                // cache in reverse: cache A, B, C appears as C, B, A after the first item.
                ctrlShipToAddresses.ContextMenuStrip.Items.Insert(1, ts);
            }
        }
        void ReceivingAddressCacheListManager_CacheUpdatedEvent(object sender, EventArgs e)
        {
            RefreshShipToAddresses();
        }

        private void newAddress_Click(object sender, EventArgs e)
        {
            // The clicked item's Name selects the source: two fixed names for the vendor's own and
            // the company address, or a prefix plus an id for additional addresses.
            string s = string.Copy(((ToolStripMenuItem)sender).Name);
            if (s == "ctrlVendorVendorAddress")
            {
                // With no vendor, every vendor address field is cleared instead.
                if (_PurchaseOrder.Vendor != null)
                {
                    ctrlVendorAddress.Name = _PurchaseOrder.Vendor.Name;
                    ctrlVendorAddress.Address1 = _PurchaseOrder.Vendor.Address1;
                    ctrlVendorAddress.Address2 = _PurchaseOrder.Vendor.Address2;
                    ctrlVendorAddress.City = _PurchaseOrder.Vendor.City;
                    ctrlVendorAddress.State = _PurchaseOrder.Vendor.State;
                    ctrlVendorAddress.Country = _PurchaseOrder.Vendor.Country;
                    ctrlVendorAddress.PostalCode = _PurchaseOrder.Vendor.PostalCode;
                    ctrlVendorAddress.AddressRemarks = _PurchaseOrder.Vendor.AddressRemarks;
                    ctrlVendorAddress.AddressType = _PurchaseOrder.Vendor.AddressType;
                }
                else
                {
                    ctrlVendorAddress.Name = "";
                    ctrlVendorAddress.Address1 = "";
                    ctrlVendorAddress.Address2 = "";
                    ctrlVendorAddress.City = "";
                    ctrlVendorAddress.State = "";
                    ctrlVendorAddress.Country = "";
                    ctrlVendorAddress.PostalCode = "";
                    ctrlVendorAddress.AddressRemarks = "";
                    ctrlVendorAddress.AddressType = null;
                }
            }
            else if (s == "ctrlShipToCompanyAddress")
            {
                // The company's phone is stored in AddressRemarks, and AddressName is set as well
                // as Name for the ship-to control.
                ctrlShipToAddress.Name = Company.Instance.Name;
                ctrlShipToAddress.AddressName = Company.Instance.Name;
                ctrlShipToAddress.Address1 = Company.Instance.Address1;
                ctrlShipToAddress.Address2 = Company.Instance.Address2;
                ctrlShipToAddress.City = Company.Instance.City;
                ctrlShipToAddress.State = Company.Instance.State;
                ctrlShipToAddress.Country = Company.Instance.Country;
                ctrlShipToAddress.PostalCode = Company.Instance.PostalCode;
                ctrlShipToAddress.AddressRemarks = Company.Instance.Phone;
                ctrlShipToAddress.AddressType = null;
            }
            else if (s.LastIndexOf("VendorAdditionalVendorAddress") > -1)
            {
                // The id begins after the last "s" in the Name, which is the end of "Address": for
                // "VendorAdditionalVendorAddress42" the substring is "42", parsed as 42.
                int index = s.LastIndexOf("s") + 1;
                int i = int.Parse(s.Substring(index));
                // Checked after parsing; without an order or vendor the vendor address controls
                // are left as they were.
                if (_PurchaseOrder == null || _PurchaseOrder.Vendor == null)
                    return;
                foreach (VendorAddress va in _PurchaseOrder.Vendor.GetSortedAddresses())
                    if (va.VendorAddressId == i)
                    {
                        ctrlVendorAddress.Name = va.Name;
                        ctrlVendorAddress.Address1 = va.Address1;
                        ctrlVendorAddress.Address2 = va.Address2;
                        ctrlVendorAddress.City = va.City;
                        ctrlVendorAddress.State = va.State;
                        ctrlVendorAddress.Country = va.Country;
                        ctrlVendorAddress.PostalCode = va.PostalCode;
                        ctrlVendorAddress.AddressRemarks = va.AddressRemarks;
                        ctrlVendorAddress.AddressType = va.AddressType;
                        return;
                    }
                // if not found, then clear out address:
                ctrlVendorAddress.Name = "";
                ctrlVendorAddress.Address1 = "";
                ctrlVendorAddress.Address2 = "";
                ctrlVendorAddress.City = "";
                ctrlVendorAddress.State = "";
                ctrlVendorAddress.Country = "";
                ctrlVendorAddress.PostalCode = "";
                ctrlVendorAddress.AddressRemarks = "";
                ctrlVendorAddress.AddressType = null;
            }
            else if (s.LastIndexOf("ReceivingAdditionalShipToAddress") > -1)
            {
                // Same id parsing as above, using the "Address" ending of the ship-to prefix; if
                // no cache entry matches, the ship-to fields stay unchanged.
                int index = s.LastIndexOf("s") + 1;
                int i = int.Parse(s.Substring(index));
                foreach (ReceivingAddressCacheObject ra in ReceivingAddressCacheListManager.Instance.Cache)
                    if (ra.ReceivingAddressId == i)
                    {
                        ctrlShipToAddress.Name = ra.Name;
                        ctrlShipToAddress.AddressName = ra.Name;
                        ctrlShipToAddress.Address1 = ra.Address1;
                        ctrlShipToAddress.Address2 = ra.Address2;
                        ctrlShipToAddress.City = ra.City;
                        ctrlShipToAddress.State = ra.State;
                        ctrlShipToAddress.Country = ra.Country;
                        ctrlShipToAddress.PostalCode = ra.PostalCode;
                        ctrlShipToAddress.AddressRemarks = ra.AddressRemarks;
                        ctrlShipToAddress.AddressType = ra.AddressType;
                        return;
                    }
            }
        }

        private void ChangeTabsIcon()
        {
            // Setting icons can raise events that call back here, such as EnabledChanged or
            // TextChanged. The flag stops that recursion, and the finally block clears it even if
            // a lookup throws. With no order bound yet there is nothing to show.
            if (this.AvoidUpdatingTabIcons || this._PurchaseOrder == null)
                return;
            this.AvoidUpdatingTabIcons = true;

            try
            {
                // A cancelled order resets every tab except tabPageLessMore to image 0; otherwise,
                // across all tabs below, 0 marks nothing entered, 1 in progress and 2 done.
                if (this._PurchaseOrder.OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Cancelled)
                {
                    foreach (TabPage tab in this.tabControl1.TabPages)
                        if (tab != this.tabPageLessMore)
                            tab.ImageIndex = 0;
                }
                else
                {
                    // The order tab only shows whether it has lines: 0 when empty, otherwise 2.
                    if (this._PurchaseOrder.IsOrderEmpty())
                        this.tabPageOrder.ImageIndex = 0;
                    else
                        this.tabPageOrder.ImageIndex = 2;
                    // The >= test relies on statuses past ReceivedInFull having higher values, so
                    // later statuses also show receiving as done.
                    if (this._PurchaseOrder.OrderStatus >= (int)EnumPurchaseOrderStatus.Enums.ReceivedInFull)
                        this.tabPageReceive.ImageIndex = 2;
                    else if (this._PurchaseOrder.IsReceiveEmpty())
                        this.tabPageReceive.ImageIndex = 0;
                    else
                        this.tabPageReceive.ImageIndex = 1;
                    // Done needs no balance left plus either some payment or a completed order:
                    // balance 0 with 100 paid gives 2, balance 50 with 50 paid gives 1, nothing
                    // paid on a 100 balance gives 0.
                    if (
                        (this._PurchaseOrder.PaymentBalance <= 0) &&
                        ((this._PurchaseOrder.AmountPaid > 0) || this._PurchaseOrder.IsCompleted())
                    )
                        this.tabPagePayment.ImageIndex = 2;
                    else if (this._PurchaseOrder.AmountPaid <= 0)
                        this.tabPagePayment.ImageIndex = 0;
                    else
                        this.tabPagePayment.ImageIndex = 1;
                    // Returns count as done only once fully received, with return lines present,
                    // no credit left and a refund that is not negative.
                    if (this._PurchaseOrder.OrderStatus >= (int)EnumPurchaseOrderStatus.Enums.ReceivedInFull
                        && !this._PurchaseOrder.IsReturnEmpty()
                        && this._PurchaseOrder.ReturnCredit <= 0
                        && this._PurchaseOrder.ReturnRefunded >= 0)
                    {
                        this.tabPageReturn.ImageIndex = 2;
                    }
                    else if (this._PurchaseOrder.IsReturnEmpty())
                        this.tabPageReturn.ImageIndex = 0;
                    else
                        this.tabPageReturn.ImageIndex = 1;
                    {
                        // Unstocking is in progress while any unstock line is not yet unstocked;
                        // one such line is enough, so the loop stops at the first.
                        bool unstocking = false;
                        if (this._PurchaseOrder != null)
                            foreach (PurchaseOrderUnstockLine item in this._PurchaseOrder.PurchaseOrderUnstockLineList)
                            {
                                if (item.IsUnstocked == false)
                                {
                                    unstocking = true;
                                    break;
                                }
                            }
                        if (this._PurchaseOrder.IsUnstockEmpty())
                            this.tabPageUnstock.ImageIndex = 0;
                        else if (unstocking)
                            this.tabPageUnstock.ImageIndex = 1;
                        else
                            this.tabPageUnstock.ImageIndex = 2;

                        // The SW order tab shows 2 only at Paid status; any other non-empty order
                        // shows 1.
                        if (this._PurchaseOrder.IsOrderEmpty())
                            this.tabPageSWOrder.ImageIndex = 0;
                        else if (this._PurchaseOrder.OrderStatus == (int)EnumPurchaseOrderStatus.Enums.Paid)
                            this.tabPageSWOrder.ImageIndex = 2;
                        else
                            this.tabPageSWOrder.ImageIndex = 1;
                    }
                }
            }
            finally
            {
                // Cleared in finally so a throw during a lookup cannot leave icon updates switched
                // off for good.
                this.AvoidUpdatingTabIcons = false;
            }
        }
        /// <summary>
        /// These event handlers all recompute the tab icons, since button state, totals text and
        /// grid row counts feed the icon rules.
        /// </summary>
        private void ctrlCompleteOrder_EnabledChanged(object sender, EventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlCurrency10_TextChanged(object sender, EventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlOrderTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlOrderTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlReceiveTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ChangeTabsIcon();
            // Receive and unstock row changes also refresh which cells of those grids are
            // read-only.
            UpdateReceiveItemsReadOnly();
        }
        private void ctrlReceiveTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            ChangeTabsIcon();
            UpdateReceiveItemsReadOnly();
        }
        private void ctrlReceiveTable_VisibleChanged(object sender, EventArgs e)
        {
            // The read-only state is refreshed only when the receive grid becomes visible, not
            // when it is hidden.
            if (this.ctrlReceiveTable.Visible)
                this.UpdateReceiveItemsReadOnly();
        }
        private void ctrlPackTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlPackTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlShipTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlShipTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlPaymentTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlPaymentTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlReturnTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlReturnTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            ChangeTabsIcon();
        }
        private void ctrlUnstockTable_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            ChangeTabsIcon();
            UpdateUnstockItemsReadOnly();
        }
        private void ctrlUnstockTable_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            ChangeTabsIcon();
            UpdateUnstockItemsReadOnly();
        }

        /// <summary>
        /// Maps the requested tab to its page; a tab with no mapping or one not currently in
        /// tabControl1 falls back to the first tab of the order's workflow, which needs
        /// _PurchaseOrder to be set.
        /// </summary>
        public void ShowTab(CtrlPurchaseOrder.Tabs t)
        {
            TabPage tabPage = null;

            switch (t)
            {
                case CtrlPurchaseOrder.Tabs.Order:
                    tabPage = this.tabPageOrder;
                    break;
                case CtrlPurchaseOrder.Tabs.Receive:
                    tabPage = this.tabPageReceive;
                    break;
                case CtrlPurchaseOrder.Tabs.Payment:
                    tabPage = this.tabPagePayment;
                    break;
                case CtrlPurchaseOrder.Tabs.Return:
                    tabPage = this.tabPageReturn;
                    break;
                case CtrlPurchaseOrder.Tabs.Unstock:
                    tabPage = this.tabPageUnstock;
                    break;
                case CtrlPurchaseOrder.Tabs.SWOrder:
                    tabPage = this.tabPageSWOrder;
                    break;
            }

            if (tabPage == null || !this.tabControl1.TabPages.Contains(tabPage))
            {
                if (this._PurchaseOrder.IsFullWorkflow)
                    tabPage = this.tabPageOrder;
                else
                    tabPage = this.tabPageSWOrder;
            }
            this.tabControl1.SelectTab(tabPage);
        }

        #region Security
        public void RefreshUIFromSecurityRights()
        {
            // To prevent this from running twice:
            if (refreshingUIFromSecurity)
                return;

            // Edit rights decide both the read-only state and the four toolbar buttons below.
            bool canChangeOrder = CurrentSession.AppPrincipal.HasAccess(AccessRights.PUR_PurchaseOrder_Edit);

            // Rebinding is skipped when a binding refresh is already running; while rebinding, the
            // security flag makes any nested call to this method return at once.
            if (!refreshingUIFromBinding)
            {
                refreshingUIFromSecurity = true;
                if (_PurchaseOrder != null)
                {
                    RebindPurchaseOrder(_PurchaseOrder);
                }
                refreshingUIFromSecurity = false;
            }

            // Only lacking rights forces read-only here; having them does not undo an earlier
            // SetReadOnly.
            if (!canChangeOrder)
            {
                SetReadOnly();
            }

            bttnNew.Enabled = canChangeOrder;
            bttnSave.Enabled = canChangeOrder;
            bttnCopy.Enabled = canChangeOrder;
            bttnSticky.Enabled = canChangeOrder;
        }
        #endregion

        #region Toolbar Options
        /// <summary>
        /// These menu items forward to the toolbar button handlers, so the menu and the buttons
        /// share one code path.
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
            this.bttnPrint_ButtonClick(sender, e);
        }
        private void versionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bttnVersions_Click(sender, e);
        }
        private void hideStickiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bttnStickiesControl_Click(sender, e);
        }
        private void addStickiesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.bttnAddSticky_Click(sender, e);
        }
        #endregion

        #region Shortcut Key Visibility
        /// <summary>
        /// Turns the dropdown's shortcut keys on or off as the form is shown or hidden.
        /// </summary>
        public void SetFormVisible(bool isVisible)
        {
            this.HandleShortcutKeyVisibleChange(isVisible);
        }
        /// <summary>
        /// Every dropdown item must be a ToolStripMenuItem, or the cast throws.
        /// </summary>
        private void InitShortKeys()
        {
            // for dropdownbutton1
            this.shortcutMap = new Dictionary<ToolStripMenuItem, Keys>();
            ToolStripMenuItem tsmi;
            foreach (ToolStripItem tsi in this.toolStripDropDownButton1.DropDownItems)
            {
                tsmi = (ToolStripMenuItem)tsi;
                // The designer's shortcut is saved, then cleared, so keys stay off until
                // HandleShortcutKeyVisibleChange restores them.
                this.shortcutMap.Add(tsmi, tsmi.ShortcutKeys);
                tsmi.ShortcutKeys = Keys.None;
            }
        }
        private void HandleShortcutKeyVisibleChange(bool visible)
        {
            // The map is built lazily on first use; building it clears all shortcuts, after which
            // the loop restores them only when visible.
            if (this.shortcutMap == null)
                this.InitShortKeys();
            ToolStripMenuItem tsmi;
            foreach (ToolStripItem tsi in this.toolStripDropDownButton1.DropDownItems)
            {
                tsmi = (ToolStripMenuItem)tsi;
                // An item added to the dropdown after the map was built would throw
                // KeyNotFoundException here.
                if (visible)
                    tsmi.ShortcutKeys = this.shortcutMap[tsmi];
                else
                    tsmi.ShortcutKeys = Keys.None;
            }
        }
        #endregion

        /// <summary>
        /// Company or personal option changes can alter custom fields and tax columns, so both are
        /// rebuilt.
        /// </summary>
        public void RefreshUIFromCompanyOrPersonalOptions()
        {
            this.InitCustomFields();
            this.ShowHideTaxes();
        }

        private void UpdatePrintOptions()
        {
            List<CtrlToolbarPrintBttn.Doc> docs = new List<CtrlToolbarPrintBttn.Doc>();
            // Only the full workflow offers the return document; both workflows offer the purchase
            // order, receiving note and invoice documents.
            if (this._PurchaseOrder.IsFullWorkflow)
            {
                docs.Add(CtrlToolbarPrintBttn.Doc.CreateStandardDoc(Base.EnumStandardDocumentType.Enums.PO_PurchaseOrder));
                docs.Add(CtrlToolbarPrintBttn.Doc.CreateSpacer());
                docs.Add(CtrlToolbarPrintBttn.Doc.CreateStandardDoc(Base.EnumStandardDocumentType.Enums.PO_ReceivingNote));
                docs.Add(CtrlToolbarPrintBttn.Doc.CreateStandardDoc(Base.EnumStandardDocumentType.Enums.PO_PurchaseInvoice));
                docs.Add(CtrlToolbarPrintBttn.Doc.CreateSpacer());
                docs.Add(CtrlToolbarPrintBttn.Doc.CreateStandardDoc(Base.EnumStandardDocumentType.Enums.PO_PurchaseReturn));
            }
            else
            {
                docs.Add(CtrlToolbarPrintBttn.Doc.CreateStandardDoc(Base.EnumStandardDocumentType.Enums.PO_PurchaseOrder));
                docs.Add(CtrlToolbarPrintBttn.Doc.CreateSpacer());
                docs.Add(CtrlToolbarPrintBttn.Doc.CreateStandardDoc(Base.EnumStandardDocumentType.Enums.PO_ReceivingNote));
                docs.Add(CtrlToolbarPrintBttn.Doc.CreateStandardDoc(Base.EnumStandardDocumentType.Enums.PO_PurchaseInvoice));
            }

            // Spacers separate groups in the print menu; the two custom document types also
            // offered are the order-lines and single-document kinds.
            this.bttnPrint.SetDocsToPrint(docs,
                Base.CustomDocument.EnumCustomDocumentType.Enums.PO_OrderLines,
                Base.CustomDocument.EnumCustomDocumentType.Enums.PO_SingleDocument);
        }

        private void bttnPrint_ItemClickedEvent(object sender, EventArgs e)
        {
            // The event arrives as EventArgs and is cast to the print button's own args to read
            // the chosen document and action.
            CtrlToolbarPrintBttn.ItemClickEventArgs ie = (CtrlToolbarPrintBttn.ItemClickEventArgs)e;
            CtrlToolbarPrintBttn.Doc doc = ie.doc;
            if (doc.IsStandardDocument)
            {
                // Pending grid edits are pushed into the bound order first, so the printout
                // reflects what is on screen.
                this.EndEditToDatabinding();
                // A false result stops the print with nothing output.
                if (!this.ConfigureGenericDoc())
                    return;
                PrintPurchaseOrder printDoc = new PrintPurchaseOrder(this._PurchaseOrder);
                // The invoice and the return print the same columns as the order.
                PrintedDocumentColumns orderColumns = GetPrintedDocumentColumnWidthPurchaseOrder();
                // Saved column widths are loaded before the columns are passed to any document
                // builder.
                orderColumns.LoadDocumentWidths();
                switch (doc.Standard.Value)
                {
                    case EnumStandardDocumentType.Enums.PO_PurchaseOrder:
                        PrintDocument(ie.action, "Purchase Order", printDoc.GetGenericDocBOForPurchaseOrder(orderColumns));
                        break;
                    case EnumStandardDocumentType.Enums.PO_ReceivingNote:
                        // The SW workflow prepares the receiving lines before they are read from
                        // PrintPurchaseOrderReceiveLineList.
                        if (!this._PurchaseOrder.IsFullWorkflow)
                            printDoc.PrepareReceivingNoteForSW();
                        // The receiving note uses its own column set, separate from the order
                        // columns.
                        PrintedDocumentColumns receiveColumns = GetPrintedDocumentColumnWidthReceivingNote();
                        receiveColumns.LoadDocumentWidths();
                        PrintDocument(ie.action, "Receiving Note", printDoc.GetGenericDocBOForReceivingNote(receiveColumns, printDoc.PrintPurchaseOrderReceiveLineList.ToList()));
                        break;
                    case EnumStandardDocumentType.Enums.PO_PurchaseInvoice:
                        // The SW workflow needs extra preparation for the invoice; the full
                        // workflow prints it as is.
                        if (!this._PurchaseOrder.IsFullWorkflow)
                            printDoc.PrepareInvoiceForSW();
                        PrintDocument(ie.action, "Purchase Invoice", printDoc.GetGenericDocBOForPurchaseInvoice(orderColumns));
                        break;
                    case EnumStandardDocumentType.Enums.PO_PurchaseReturn:
                        PrintDocument(ie.action, "Purchase Return", printDoc.GetGenericDocBOForPurchaseReturn(orderColumns));
                        break;
                }
            }
            else
            {
                // Custom documents are handed to the mail-merge library with the bound order,
                // after the same end-edit step.
                this.EndEditToDatabinding();
                MailMergeLibrary.PrintCustomDocument(ie.action, doc, this._PurchaseOrder);
            }
        }

        /// <summary>
        /// Previews, prints or exports the document, as the work order's documents are.
        /// </summary>
        private void PrintDocument(EnumPrintTask action, string documentName, PrtGenericDocBO genericDoc)
        {
            // The parent form must implement IFormWithStatusBar; with no parent the progress bar
            // is skipped and output still runs.
            if (this.ParentForm != null)
                ((IFormWithStatusBar)this.ParentForm).StartProgressBar(LanguageHelper.GetMessage(action == EnumPrintTask.Export ? MessageTemplate.StartExportingDocument : MessageTemplate.StartPrintingDocument, documentName, ""));
            // The file name drops spaces and adds the order number, so "Purchase Order" with order
            // number 1001 becomes "PurchaseOrder-1001".
            OutputPrintedDocument(action, documentName, documentName.Replace(" ", "") + "-" + this._PurchaseOrder.OrderNumber, genericDoc, UsageTracker.Module.Purchase, UsageTracker.Entity.Purchase_PO);
        }

        private void bttnPrint_ButtonClick(object sender, EventArgs e)
        {
            // The menu's print item also calls this handler, so the Enabled check stops it from
            // opening the dropdown of a disabled button.
            if (!this.bttnPrint.Enabled)
                return;

            this.bttnPrint.ShowDropDown();
        }
    }
}
