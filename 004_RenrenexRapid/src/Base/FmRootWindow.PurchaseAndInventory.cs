/*
 * Routes the click handlers and public Action methods for the customer list, purchasing and
 * inventory to pages or standalone forms in the main window, and drives the window's status bar.
 * Each Action method first checks one access right on the current session's principal. If that
 * check fails, it writes a red status-bar message and stops. Page-based actions call ChangeToPage
 * between BeforeChangePageAction and AfterChangePageAction, cast the result to the expected page
 * control, optionally preset its filter, record and tab, and then queue a usage-tracking event.
 * PopupPage builds a standalone popup around a new page control, and the status-bar helpers move
 * themselves onto the UI thread before touching the label and progress indicator.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using log4net;
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Listing;
using Renrenex.Rapid.Module;
using Rapid.Library;

using Csla;
using Skybound.VisualTips;

namespace Renrenex.Rapid.Base
{
	public partial class FmRootWindow: System.Windows.Forms.Form, IInitializeClass, IFormWithStatusBar, ISecuredControl, IControlByEdition, IControlByOptions
	{
        #region Menu Handlers

        /// <summary>
        /// Only switches to the customer page; the cast result is checked solely so that a failed
        /// page change skips usage tracking.
        /// </summary>
        public void ActionSalesViewCustomers()
        {
            // Access is checked before any page change, so a denied user stays on the current page
            // and nothing is tracked.
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SalesViewCustomers))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                // Called inside the try so that AfterChangePageAction runs even when the page
                // change throws or the early return below is taken.
                BeforeChangePageAction();
                CtrlCustomer ctrl = ChangeToPage(Pages.Customer, false) as CtrlCustomer;
                // Null means ChangeToPage returned nothing or a control of another type; returning
                // from inside the try still runs the finally block but skips the tracking call.
                if (ctrl == null)
                    return;                
            }
            finally
            {
                AfterChangePageAction();
            }          

            // Tracking sits outside the try, so it is reached only when the page change neither
            // threw nor took the early return.
            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Sales, 
                UsageTracker.Entity.Customer,
                UsageTracker.Action.View);
        }

		// Purchase Handlers
        private void ctrlNewPurchaseOrder_Click(object sender, EventArgs e)
        {
            // Click handlers only forward to the public Action methods, which hold the access
            // checks, so the same behaviour is available to any other caller.
            ActionPurchaseNewPurchaseOrder();
        }

        private void ctrlReceiveForAnOrder_Click(object sender, EventArgs e)
        {
            ActionPurchaseReceiveForAnOrder();
        }

        private void ctrlPayOrder_Click(object sender, EventArgs e)
        {
            ActionPurchasePayOrder();
        }

        private void ctrlNewVendor_Click(object sender, EventArgs e)
        {
            ActionPurchaseNewVendor();
        }

        private void ctrlViewLabelPurchaseOrder_Click(object sender, EventArgs e)
        {
            ActionPurchaseViewPurchaseOrder();
        }

        private void ctrlViewLabelVendor_Click(object sender, EventArgs e)
        {
            ActionPurchaseViewVendors();
        }

        public void ActionPurchaseNewPurchaseOrder()
        {
            // Gated by the same right as viewing purchase orders; the receive, pay, return and
            // unstock actions below check this right too.
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PurchaseViewPurchaseOrders))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                CtrlPurchaseOrder ctrl = ChangeToPage(Pages.PurchaseOrder, false) as CtrlPurchaseOrder;
                if (ctrl == null)
                    return;

                // Default the listing view to something that's most useful to the operator
                DlgSearchPurchaseOrder_SearchCriteria criteria = new DlgSearchPurchaseOrder_SearchCriteria();
                // Presets the listing filter to order status codes 2 and 3. The receive action
                // uses the same pair, the pay action uses 4 and 5, and the return and unstock
                // actions use 5 alone.
                criteria.OrderStatus = new List<int> { 2, 3 };
                // The filter is applied before NewRecord and Show, so the panel is shown with
                // these criteria already in place.
                ctrl.ApplyAdvancedSearchFilter(criteria);

                // Starts a blank order, shows both the listing and details panels, then selects
                // the Order tab; all three steps run before AfterChangePageAction.
                ctrl.NewRecord();
                ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlPurchaseOrder.Tabs.Order);
            }
            finally
            {
                AfterChangePageAction();
            }          

            // Tracked as a View of purchase orders, the same event the plain listing action
            // queues.
            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Purchase,
                UsageTracker.Entity.PurchaseOrder,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Same flow as ActionPurchaseNewPurchaseOrder, with the same status filter; only the tab
        /// selected at the end differs.
        /// </summary>
        public void ActionPurchaseReceiveForAnOrder()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PurchaseViewPurchaseOrders))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                CtrlPurchaseOrder ctrl = ChangeToPage(Pages.PurchaseOrder, false) as CtrlPurchaseOrder;
                if (ctrl == null)
                    return;

                // Default the listing view to something that's most useful to the operator
                DlgSearchPurchaseOrder_SearchCriteria criteria = new DlgSearchPurchaseOrder_SearchCriteria();
                criteria.OrderStatus = new List<int> { 2, 3 };
                ctrl.ApplyAdvancedSearchFilter(criteria);

                ctrl.NewRecord();
                ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlPurchaseOrder.Tabs.Receive);
            }
            finally 
            { 
                AfterChangePageAction(); 
            }         

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Purchase,
                UsageTracker.Entity.PurchaseOrder,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Same flow again, but the listing is filtered to status codes 4 and 5 and the Payment tab
        /// is selected.
        /// </summary>
        public void ActionPurchasePayOrder()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PurchaseViewPurchaseOrders))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                CtrlPurchaseOrder ctrl = ChangeToPage(Pages.PurchaseOrder, false) as CtrlPurchaseOrder;
                if (ctrl == null)
                    return;

                // Default the listing view to something that's most useful to the operator
                DlgSearchPurchaseOrder_SearchCriteria criteria = new DlgSearchPurchaseOrder_SearchCriteria();
                criteria.OrderStatus = new List<int> { 4, 5 };
                ctrl.ApplyAdvancedSearchFilter(criteria);

                ctrl.NewRecord();
                ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlPurchaseOrder.Tabs.Payment);
            }
            finally
            {
                AfterChangePageAction(); 
            }          

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Purchase,
                UsageTracker.Entity.PurchaseOrder,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Filters to status code 5 only and opens the Return tab on a blank record.
        /// </summary>
        public void ActionPurchaseReturnPaidOrder()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PurchaseViewPurchaseOrders))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                CtrlPurchaseOrder ctrl = ChangeToPage(Pages.PurchaseOrder, false) as CtrlPurchaseOrder;
                if (ctrl == null)
                    return;

                // Default the listing view to something that's most useful to the operator
                DlgSearchPurchaseOrder_SearchCriteria criteria = new DlgSearchPurchaseOrder_SearchCriteria();
                criteria.OrderStatus = new List<int> { 5 };
                ctrl.ApplyAdvancedSearchFilter(criteria);

                ctrl.NewRecord();
                ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlPurchaseOrder.Tabs.Return);
            }
            finally 
            {
                AfterChangePageAction(); 
            }          

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Purchase,
                UsageTracker.Entity.PurchaseOrder,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Identical to ActionPurchaseReturnPaidOrder up to the tab choice, so a change to the
        /// shared status filter has to be made in both methods.
        /// </summary>
        public void ActionPurchaseUnstockReturnedOrders()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PurchaseViewPurchaseOrders))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                CtrlPurchaseOrder ctrl = ChangeToPage(Pages.PurchaseOrder, false) as CtrlPurchaseOrder;
                if (ctrl == null)
                    return;

                // Default the listing view to something that's most useful to the operator
                DlgSearchPurchaseOrder_SearchCriteria criteria = new DlgSearchPurchaseOrder_SearchCriteria();
                criteria.OrderStatus = new List<int> { 5 };
                ctrl.ApplyAdvancedSearchFilter(criteria);

                ctrl.NewRecord();
                ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlPurchaseOrder.Tabs.Unstock);
            }
            finally
            {
                AfterChangePageAction(); 
            }          

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Purchase,
                UsageTracker.Entity.PurchaseOrder,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Uses the vendor view right and, unlike the purchase order actions, applies no listing
        /// filter and selects no tab.
        /// </summary>
        public void ActionPurchaseNewVendor()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PurchaseViewVendors))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                CtrlVendor ctrl = ChangeToPage(Pages.Vendor, false) as CtrlVendor;
                if (ctrl == null)
                    return;
                ctrl.NewRecord();
                ctrl.Show(ShowPanel.ListingAndDetails);
            }
            finally
            {
                AfterChangePageAction(); 
            }          

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Purchase,
                UsageTracker.Entity.Vendor,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Plain navigation: the returned control is not inspected, so tracking is queued whenever
        /// ChangeToPage returns without throwing, even if it returned null.
        /// </summary>
        public void ActionPurchaseViewPurchaseOrder()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PurchaseViewPurchaseOrders))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                ChangeToPage(Pages.PurchaseOrder, false);
            }
            finally 
            {
                AfterChangePageAction(); 
            }          

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Purchase,
                UsageTracker.Entity.PurchaseOrder,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Same plain navigation as ActionPurchaseViewPurchaseOrder, for the vendor page and the
        /// vendor access right.
        /// </summary>
        public void ActionPurchaseViewVendors()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.PurchaseViewVendors))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                ChangeToPage(Pages.Vendor, false);
            }
            finally
            {
                AfterChangePageAction(); 
            }          

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Purchase,
                UsageTracker.Entity.Vendor,
                UsageTracker.Action.View);
        }

        // Inventory handlers
        private void ctrlReorderStock_Click(object sender, EventArgs e)
        {
            // Inventory click handlers forward to the public Action methods in the same way as the
            // purchase handlers above.
            ActionInventoryReorderStock();
        }

        private void ctrlCountStock_Click(object sender, EventArgs e)
        {
            ActionInventoryCountStock();
        }

        private void ctrlTransferStock_Click(object sender, EventArgs e)
        {
            ActionInventoryTransferStock();
        }

        private void ctrlAdjustStock_Click(object sender, EventArgs e)
        {
            ActionInventoryAdjustStock();
        }

        private void ctrlNewProduct_Click(object sender, EventArgs e)
        {
            ActionInventoryNewProduct();
        }

        private void ctrlViewCurrentStock_Click(object sender, EventArgs e)
        {
            ActionInventoryViewCurrentStock();
        }

        private void ctrlViewHistory_Click(object sender, EventArgs e)
        {
            ActionInventoryViewHistory();
        }

        private void ctrlViewProduct_Click(object sender, EventArgs e)
        {
            ActionInventoryViewProduct();
        }

        private void ctrlViewProductCategory_Click(object sender, EventArgs e)
        {
            ActionInventoryViewProductCategory();
        }

        /// <summary>
        /// Opens the reorder form as a separate modeless window rather than a page, so no
        /// Before/AfterChangePageAction bracket is used.
        /// </summary>
        public void ActionInventoryReorderStock()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.InventoryReorderAlert))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            // pageModuleMapping gives the module of the current page. When that module is not
            // Inventory, the inventory home page is shown first. The lookup assumes currentPage
            // has an entry in the mapping.
            if (pageModuleMapping[this.currentPage] != Modules.Inventory)
                this.ActionInventoryHomepage();

            // Show is modeless, so tracking is queued straight away without waiting for the form
            // to close; each call creates a new form instance.
            FmReorderStock frm = new FmReorderStock();
            frm.Show();

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.ReorderAlert,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Count sheets are also limited by edition: after the access check, the Trial edition is
        /// sent to HandleFeatureUnavailable and no page change happens.
        /// </summary>
        public void ActionInventoryCountStock()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.InventoryCountStocks))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            if (CurrentSession.CurrentEdition == EnumEdition.Enums.Trial)
            {
                HandleFeatureUnavailable(); 
                return;
            }

            // BeforeChangePageAction sits outside the try here, unlike in the other page actions,
            // so if it throws, AfterChangePageAction is not called.
            BeforeChangePageAction();
            try
            {
                CtrlCountSheet ctrl = ChangeToPage(Pages.CountSheet, false) as CtrlCountSheet;
                if (ctrl == null)
                    return;
                // The panel is shown before NewRecord here, the reverse of the order used by the
                // purchase and vendor actions.
                ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.NewRecord();
            }
            finally 
            {
                AfterChangePageAction(); 
            }   

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.CountSheet,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Same pattern as ActionInventoryReorderStock: move to the Inventory module if needed,
        /// then open a new modeless transfer form.
        /// </summary>
        public void ActionInventoryTransferStock()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.InventoryTransferStocks))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            if (pageModuleMapping[this.currentPage] != Modules.Inventory)
                this.ActionInventoryHomepage();

            FmStockTransfer frm = new FmStockTransfer();
            frm.Show();

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.StockTransfer,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Stock adjustments follow the same modeless-form pattern as transfers, under their own
        /// access right and tracking entity.
        /// </summary>
        public void ActionInventoryAdjustStock()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.InventoryAdjustStocks))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            if (pageModuleMapping[this.currentPage] != Modules.Inventory)
                this.ActionInventoryHomepage();

            FmStockAdjustment frm = new FmStockAdjustment();
            frm.Show();

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.StockAdjustment,
                UsageTracker.Action.View);
        }

        public void ActionInventoryNewProduct()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.InventoryViewProducts))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            // ctrl is declared outside the try so that NewRecord can run after
            // AfterChangePageAction has finished. In the purchase actions, NewRecord runs inside
            // the bracket instead.
            CtrlProduct ctrl = null;
            try
            {
                BeforeChangePageAction();
                ctrl = ChangeToPage(Pages.Item, false) as CtrlProduct;
                // This return exits before the NewRecord call below is reached, so ctrl is never
                // used there while null.
                if (ctrl == null)
                    return;
                ctrl.Show(ShowPanel.ListingAndDetails);
            }
            finally
            {
                AfterChangePageAction();
            }

            ctrl.NewRecord();

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.Item,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// The view-only inventory actions just navigate; the cast and null check serve only to
        /// skip tracking when the page did not come back as the expected control.
        /// </summary>
        public void ActionInventoryViewCurrentStock()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.InventoryViewCurrentStocks))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                CtrlCurrentStock ctrl = ChangeToPage(Pages.CurrentStock, false) as CtrlCurrentStock;
                if (ctrl == null)
                    return;
            }
            finally 
            {
                AfterChangePageAction(); 
            }          

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.CurrentStock,
                UsageTracker.Action.View);
        }

        public void ActionInventoryViewHistory()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.InventoryViewInventoryHistory))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                CtrlHistory ctrl = ChangeToPage(Pages.History, false) as CtrlHistory;
                if (ctrl == null)
                    return;
            }
            finally 
            {
                AfterChangePageAction(); 
            }          

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.History,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// Uses the same right and page as ActionInventoryNewProduct but leaves the panel and
        /// record as ChangeToPage sets them up.
        /// </summary>
        public void ActionInventoryViewProduct()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.InventoryViewProducts))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }

            try
            {
                BeforeChangePageAction();
                CtrlProduct ctrl = ChangeToPage(Pages.Item, false) as CtrlProduct;
                if (ctrl == null)
                    return;
            }
            finally 
            {
                AfterChangePageAction(); 
            }          

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.Item,
                UsageTracker.Action.View);
        }

        /// <summary>
        /// The category page has its own access right and is tracked under the ItemCategory entity.
        /// </summary>
        public void ActionInventoryViewProductCategory()
        {
            if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.InventoryViewProductCategory))
            {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Fail,
                    "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
            }
            
            try
            {
                BeforeChangePageAction();
                CtrlProductCategory ctrl = ChangeToPage(Pages.ItemCategory, false) as CtrlProductCategory;
                if (ctrl == null)
                    return;
            }
            finally 
            {
                AfterChangePageAction(); 
            }          

            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Inventory,
                UsageTracker.Entity.ItemCategory,
                UsageTracker.Action.View);
        }

        // Main module buttons
        #region Main Module Button Events
        private void ctrlMainBttnHome_MouseEnter(object sender, System.EventArgs e)
        {
            // Each module button forwards its four mouse events to the shared
            // MouseEnter/Leave/Down/UpModuleBttn helpers with its module, so per-module behaviour
            // lives in those helpers.
            MouseEnterModuleBttn(Modules.Home);
        }
        private void ctrlMainBttnHome_MouseLeave(object sender, System.EventArgs e)
        {
            MouseLeaveModuleBttn(Modules.Home);
        }
        private void ctrlMainBttnHome_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseDownModuleBttn(Modules.Home);
        }
        private void ctrlMainBttnHome_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseUpModuleBttn(Modules.Home);
        }

        private void ctrlMainBttnSales_MouseEnter(object sender, System.EventArgs e)
        {
            MouseEnterModuleBttn(Modules.Sales);
        }
        private void ctrlMainBttnSales_MouseLeave(object sender, System.EventArgs e)
        {
            MouseLeaveModuleBttn(Modules.Sales);
        }
        private void ctrlMainBttnSales_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseDownModuleBttn(Modules.Sales);
        }
        private void ctrlMainBttnSales_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseUpModuleBttn(Modules.Sales);
        }

        private void ctrlMainBttnPurchase_MouseEnter(object sender, System.EventArgs e)
        {
            MouseEnterModuleBttn(Modules.Purchase);
        }
        private void ctrlMainBttnPurchase_MouseLeave(object sender, System.EventArgs e)
        {
            MouseLeaveModuleBttn(Modules.Purchase);
        }
        private void ctrlMainBttnPurchase_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseDownModuleBttn(Modules.Purchase);
        }
        private void ctrlMainBttnPurchase_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseUpModuleBttn(Modules.Purchase);
        }

        private void ctrlMainBttnInventory_MouseEnter(object sender, System.EventArgs e)
        {
            MouseEnterModuleBttn(Modules.Inventory);
        }
        private void ctrlMainBttnInventory_MouseLeave(object sender, System.EventArgs e)
        {
            MouseLeaveModuleBttn(Modules.Inventory);
        }
        private void ctrlMainBttnInventory_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseDownModuleBttn(Modules.Inventory);
        }
        private void ctrlMainBttnInventory_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseUpModuleBttn(Modules.Inventory);
        }

        private void ctrlMainBttnReports_MouseEnter(object sender, System.EventArgs e)
        {
            MouseEnterModuleBttn(Modules.Reports);
        }
        private void ctrlMainBttnReports_MouseLeave(object sender, System.EventArgs e)
        {
            MouseLeaveModuleBttn(Modules.Reports);
        }
        private void ctrlMainBttnReports_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseDownModuleBttn(Modules.Reports);
        }
        private void ctrlMainBttnReports_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            MouseUpModuleBttn(Modules.Reports);
        }


        #endregion
        #endregion

        /// <summary>
        /// Static builder that shows a new popup window around a newly created page control and
        /// returns that control to the caller, separate from the page shown in the main window.
        /// </summary>
        public static Control PopupPage(Pages p)
        {
            FmBasePopup popup = new FmBasePopup();
            Control ctrl = null;

            // Each listed page gets its control, its module's background colour and a fixed title.
            // Pages not listed leave ctrl null, and the steps after the switch use both ctrl and
            // the title.
            switch (p)
            {
                case Pages.Item:
                    ctrl = new CtrlProduct();
                    // Read through the static Instance member because this method is static and
                    // has no form of its own to read from.
                    popup.SetBackgroundColor(Instance.ModuleBkgdColor[Modules.Inventory]);
                    popup.Text = "inFlow - Product";
                    break;
                case Pages.ItemCategory:
                    ctrl = new CtrlProductCategory();
                    popup.SetBackgroundColor(Instance.ModuleBkgdColor[Modules.Inventory]);
                    popup.Text = "inFlow - Product Category";
                    break;
                case Pages.Customer:
                    ctrl = new CtrlCustomer();
                    popup.SetBackgroundColor(Instance.ModuleBkgdColor[Modules.Sales]);
                    popup.Text = "inFlow - Customer";
                    break;
                case Pages.Vendor:
                    ctrl = new CtrlVendor();
                    popup.SetBackgroundColor(Instance.ModuleBkgdColor[Modules.Purchase]);
                    popup.Text = "inFlow - Vendor";
                    break;
                case Pages.SalesOrder:
                    ctrl = new CtrlSalesOrder();
                    popup.SetBackgroundColor(Instance.ModuleBkgdColor[Modules.Sales]);
                    popup.Text = "inFlow - Sales Order";
                    break;
                case Pages.PurchaseOrder:
                    ctrl = new CtrlPurchaseOrder();
                    popup.SetBackgroundColor(Instance.ModuleBkgdColor[Modules.Purchase]);
                    popup.Text = "inFlow - Purchase Order";
                    break;
                case Pages.CountSheet:
                    ctrl = new CtrlCountSheet();
                    popup.SetBackgroundColor(Instance.ModuleBkgdColor[Modules.Inventory]);
                    popup.Text = "inFlow - Count Sheet";
                    break;
                case Pages.CurrentStock:
                    ctrl = new CtrlCurrentStock();
                    popup.SetBackgroundColor(Instance.ModuleBkgdColor[Modules.Inventory]);
                    popup.Text = "inFlow - Current Stock";
                    break;
                case Pages.History:
                    ctrl = new CtrlHistory();
                    popup.SetBackgroundColor(Instance.ModuleBkgdColor[Modules.Inventory]);
                    popup.Text = "inFlow - History";
                    break;
                case Pages.ReportBase:
                    ctrl = new CtrlReportBase();
                    popup.SetBackgroundColor(Instance.ModuleBkgdColor[Modules.Reports]);
                    popup.Text = "inFlow - Report";
                    break;
            }

            // The log line carries the popup title, so it shows which page type was opened.
            log.Info("Showing Popup Form: " + popup.Text);

            // The tracked detail is the title with its first eight characters removed. For these
            // titles, the result is the rest of the title, starting at the space before the page
            // name.
            UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.General,
                UsageTracker.Entity.PopupPage,
                UsageTracker.Action.View,
                popup.Text.Substring(8));

            // Dock is set before the control is handed to the popup, so the page fills the area it
            // is added to.
            ctrl.Dock = DockStyle.Fill;
            popup.AddControl(ctrl);
            // The popup receives the logged-in user name from the session, since it is a separate
            // window from the main form.
            popup.SetUserName(CurrentSession.LoggedInUserName);
            // Show is modeless, so the control is returned while the popup is still open.
            popup.Show();
            return ctrl;
        }

        /// <summary>
        /// Status messages go through EndProgressBar, so showing text also hides the progress
        /// indicator and restores the default cursor.
        /// </summary>
        public void ShowStatusbarText(string s)
        {
            EndProgressBar(EnumStatusBarStatusType.StatusType.Normal, s);
        }

        public void ShowStatusbarText(EnumStatusBarStatusType.StatusType type, string s)
        {
            EndProgressBar(type, s);
        }

        public void StartProgressBar(string statusText)
        {
            // Returns without doing anything if the form is disposed or has no window handle yet,
            // because InvokeRequired and BeginInvoke depend on a handle; the status text is then
            // dropped.
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            // From another thread, the call is re-posted to the UI thread with the same argument
            // and this call returns at once. BeginInvoke does not wait, so the label may update
            // after the caller has moved on.
            if (this.InvokeRequired)
            {
                StartProgressBarCallback callback = new StartProgressBarCallback(StartProgressBar);
                this.BeginInvoke(callback, new object[] { statusText });
                return;
            }

            // The wait cursor set here stays until EndProgressBar sets Cursors.Default.
            Cursor.Current = Cursors.WaitCursor;
            ctrlStatusLabel.ForeColor = Color.Black;
            // Two leading spaces pad the label text; EndProgressBar uses the same prefix, so
            // messages line up either way.
            ctrlStatusLabel.Text = "  " + statusText;
            ctrlProgressBarLabel.Visible = true;
            // Refresh repaints the strip immediately, so the message is visible even if the UI
            // thread stays busy with the work that follows.
            statusStrip.Refresh();
        }

        /// <summary>
        /// Counterpart of StartProgressBar with the same disposal check and thread hop, plus a text
        /// colour chosen by status type.
        /// </summary>
        public void EndProgressBar(EnumStatusBarStatusType.StatusType type, string statusText)
        {
            if (this.IsDisposed || !this.IsHandleCreated)
                return;

            if (this.InvokeRequired)
            {
                EndProgressBarCallback callback = new EndProgressBarCallback(EndProgressBar);
                this.BeginInvoke(callback, new object[] { type, statusText });
                return;
            }

            // Normal is black, Success green and Fail red; any other value keeps the label's
            // current colour.
            switch (type)
            {
                case EnumStatusBarStatusType.StatusType.Normal:
                    ctrlStatusLabel.ForeColor = Color.Black;
                    break;
                case EnumStatusBarStatusType.StatusType.Success:
                    ctrlStatusLabel.ForeColor = Color.Green;
                    break;
                case EnumStatusBarStatusType.StatusType.Fail:
                    ctrlStatusLabel.ForeColor = Color.Red;
                    break;
            }

            // Resetting the cursor and hiding the progress label undo what StartProgressBar set.
            // Each start therefore needs a matching EndProgressBar or ShowStatusbarText call.
            Cursor.Current = Cursors.Default;
            ctrlStatusLabel.Text = "  " + statusText;
            ctrlProgressBarLabel.Visible = false;
            statusStrip.Refresh();
        }
	}
}
