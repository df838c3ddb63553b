/*
 * Adapts the main window to the signed-in user's access rights, and handles the toolbar help
 * search and the data menu actions: import, export, backup, restore and database reset.
 * RefreshUIFromSecurityRights shows or hides each dashboard icon, link and menu item by checking
 * AccessRights through CurrentSession.AppPrincipal. It then shifts the remaining dashboard
 * controls upward so that no empty rows are left where hidden rows used to be. The shifts are
 * computed from the baseline Y positions that InitSecurityVariables records, so those positions
 * must be captured before any control is moved. The backup, restore and reset actions share one
 * pattern: confirm with the user, check for other logged-in users, pick a file, report progress in
 * the status bar, and restart the application after a successful restore or reset.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Rapid.WinClientBase;
using Csla.Core;
using RenrenexControlLibrary;
using Renrenex.Rapid.Domain;
using Renrenex.Rapid.Module;
using Security;
using ErrorMessages;
using Skybound.VisualTips;

namespace Renrenex.Rapid.Base
{
	public partial class FmRootWindow : System.Windows.Forms.Form, IInitializeClass, IFormWithStatusBar, ISecuredControl, IControlByEdition, IControlByOptions
	{
        #region SecuredControl Methods and Events

        /// <summary>
        /// Creates the original Y location references of the controls that will move upwards
        /// depending on the security level.
        /// </summary>
        public void InitSecurityVariables()
        {
            // Records the Y position of each control that RefreshUIFromSecurityRights may later
            // shift. These values form the baseline that MoveControlUp measures from. Calling this
            // after controls have already moved would record the shifted positions as the new
            // baseline. A fresh dictionary is built on each call, so calling it again does not
            // make Add throw on duplicate keys.
            originalYLoc = new Dictionary<Control, int>();
            // Icons and their links are registered in pairs so that each row moves as a unit. Any
            // control passed to MoveControlUp must appear in this list, because the lookup there
            // uses the indexer.
            originalYLoc.Add(ctrlIconNewQuote, ctrlIconNewQuote.Location.Y);
            originalYLoc.Add(ctrlLnkNewQuote, ctrlLnkNewQuote.Location.Y);
            originalYLoc.Add(ctrlIconNewSalesOrder, ctrlIconNewSalesOrder.Location.Y);
            originalYLoc.Add(ctrlLnkNewSalesOrder, ctrlLnkNewSalesOrder.Location.Y);
            originalYLoc.Add(ctrlIconNewInvoiceWOOrder, ctrlIconNewInvoiceWOOrder.Location.Y);
            originalYLoc.Add(ctrlLnkNewInvoiceWOOrder, ctrlLnkNewInvoiceWOOrder.Location.Y);
            originalYLoc.Add(ctrlIconNewCustomer, ctrlIconNewCustomer.Location.Y);
            originalYLoc.Add(ctrlLnkNewCustomer, ctrlLnkNewCustomer.Location.Y);
            originalYLoc.Add(ctrlIconViewSalesOrder, ctrlIconViewSalesOrder.Location.Y);
            originalYLoc.Add(ctrlLnkViewSalesOrder, ctrlLnkViewSalesOrder.Location.Y);
            originalYLoc.Add(ctrlIconViewCustomer, ctrlIconViewCustomer.Location.Y);
            originalYLoc.Add(ctrlLnkViewCustomer, ctrlLnkViewCustomer.Location.Y);

            // Purchasing rows.
            originalYLoc.Add(ctrlIconNewPurchaseOrder, ctrlIconNewPurchaseOrder.Location.Y);
            originalYLoc.Add(ctrlLnkNewPurchaseOrder, ctrlLnkNewPurchaseOrder.Location.Y);
            originalYLoc.Add(ctrlIconNewVendor, ctrlIconNewVendor.Location.Y);
            originalYLoc.Add(ctrlLnkNewVendor, ctrlLnkNewVendor.Location.Y);
            originalYLoc.Add(ctrlIconViewPurchaseOrder, ctrlIconViewPurchaseOrder.Location.Y);
            originalYLoc.Add(ctrlLnkViewPurchaseOrder, ctrlLnkViewPurchaseOrder.Location.Y);
            originalYLoc.Add(ctrlIconViewVendor, ctrlIconViewVendor.Location.Y);
            originalYLoc.Add(ctrlLnkViewVendor, ctrlLnkViewVendor.Location.Y);

            // Inventory rows.
            originalYLoc.Add(ctrlIconReorderStock, ctrlIconReorderStock.Location.Y);
            originalYLoc.Add(ctrlLnkReorderStock, ctrlLnkReorderStock.Location.Y);
            originalYLoc.Add(ctrlIconCountStock, ctrlIconCountStock.Location.Y);
            originalYLoc.Add(ctrlLnkCountStock, ctrlLnkCountStock.Location.Y);
            originalYLoc.Add(ctrlIconTransferStock, ctrlIconTransferStock.Location.Y);
            originalYLoc.Add(ctrlLnkTransferStock, ctrlLnkTransferStock.Location.Y);
            originalYLoc.Add(ctrlIconAdjustStock, ctrlIconAdjustStock.Location.Y);
            originalYLoc.Add(ctrlLnkAdjustStock, ctrlLnkAdjustStock.Location.Y);
            originalYLoc.Add(ctrlIconNewProduct, ctrlIconNewProduct.Location.Y);
            originalYLoc.Add(ctrlLnkNewProduct, ctrlLnkNewProduct.Location.Y);
            originalYLoc.Add(ctrlIconViewCurrentStock, ctrlIconViewCurrentStock.Location.Y);
            originalYLoc.Add(ctrlLnkViewCurrentStock, ctrlLnkViewCurrentStock.Location.Y);
            originalYLoc.Add(ctrlIconViewHistory, ctrlIconViewHistory.Location.Y);
            originalYLoc.Add(ctrlLnkViewHistory, ctrlLnkViewHistory.Location.Y);
            originalYLoc.Add(ctrlIconViewProduct, ctrlIconViewProduct.Location.Y);
            originalYLoc.Add(ctrlLnkViewProduct, ctrlLnkViewProduct.Location.Y);
            originalYLoc.Add(ctrlIconViewProductCategory, ctrlIconViewProductCategory.Location.Y);
            originalYLoc.Add(ctrlLnkViewProductCategory, ctrlLnkViewProductCategory.Location.Y);

            // Admin and help rows. Only some of these are ever moved, and the rest are kept here
            // only as recorded positions.
            originalYLoc.Add(ctrlIconChangeUser, ctrlIconChangeUser.Location.Y);
            originalYLoc.Add(ctrlLnkChangeUser, ctrlLnkChangeUser.Location.Y);
            originalYLoc.Add(ctrlIconImportData, ctrlIconImportData.Location.Y);
            originalYLoc.Add(ctrlLnkImportData, ctrlLnkImportData.Location.Y);
            originalYLoc.Add(ctrlIconExportData, ctrlIconExportData.Location.Y);
            originalYLoc.Add(ctrlLnkExportData, ctrlLnkExportData.Location.Y);
            originalYLoc.Add(ctrlIconBackupData, ctrlIconBackupData.Location.Y);
            originalYLoc.Add(ctrlLnkBackupData, ctrlLnkBackupData.Location.Y);
            originalYLoc.Add(ctrlIconUpgradeinFlow, ctrlIconUpgradeinFlow.Location.Y);
            originalYLoc.Add(ctrlLnkUpgradeinFlow, ctrlLnkUpgradeinFlow.Location.Y);
            originalYLoc.Add(ctrlIconViewSettings, ctrlIconViewSettings.Location.Y);
            originalYLoc.Add(ctrlLnkViewSettings, ctrlLnkViewSettings.Location.Y);
            originalYLoc.Add(ctrlIconViewHelpCenter, ctrlIconViewHelpCenter.Location.Y);
            originalYLoc.Add(ctrlLnkViewHelpCenter, ctrlLnkViewHelpCenter.Location.Y);

            // Report rows.
            originalYLoc.Add(ctrlIconCustomizeReports, ctrlIconCustomizeReports.Location.Y);
            originalYLoc.Add(ctrlLnkCustomizeReports, ctrlLnkCustomizeReports.Location.Y);
            originalYLoc.Add(ctrlIconViewReportsList, ctrlIconViewReportsList.Location.Y);
            originalYLoc.Add(ctrlLnkViewReportsList, ctrlLnkViewReportsList.Location.Y);
        }

        /// <summary>
        /// This will move the controls upwards by the according amount based on the security level
        /// </summary>
        /// <param name="c">The Control</param>
        /// <param name="moveDiff">Difference in the control's original location and the desired location</param>
        private void MoveControlUp(Control c, int moveDiff)
        {
            // The new Y is always taken from the recorded original, never from the current
            // location. A second call with the same moveDiff therefore gives the same position
            // instead of moving the control further up. A moveDiff of 0 puts the control back
            // where it started. The X coordinate is kept as it is.
            Point newLocation = c.Location;
            // This throws KeyNotFoundException if the control was never registered in
            // InitSecurityVariables.
            newLocation.Y = originalYLoc[c];
            newLocation.Y -= moveDiff;
            // Location is a struct property, so the changed copy has to be assigned back for the
            // move to take effect.
            c.Location = newLocation;
        }

        /// <summary>
		/// Hides or shows the GUI based on the user's access level
		/// </summary>
        public void RefreshUIFromSecurityRights()
        {
            // Records the layout baseline lazily on the first refresh. By then no control has been
            // moved yet, so the positions recorded are the design-time ones.
            if (originalYLoc == null)
                InitSecurityVariables();

            // Every HasAccess check below is made against this one principal for the current
            // session.
            AppPrincipal app = CurrentSession.AppPrincipal;

            // Misc
            changeServerPasswordToolStripMenuItem.Available = CurrentSession.AppPrincipal.IsAdministrator() && !CurrentSession.Instance.IsReadOnly;

            // Sales
            ctrlIconNewQuote.Visible = app.HasAccess(AccessRights.ds_order_create);
            // Every sales action that creates records (new quote, new sales order, process orders,
            // invoice orders and invoice without order) depends on the single right
            // ds_order_create. These five rows are therefore shown or hidden together.
            ctrlLnkNewQuote.Visible = app.HasAccess(AccessRights.ds_order_create);
            ctrlIconNewSalesOrder.Visible = app.HasAccess(AccessRights.ds_order_create);
            ctrlLnkNewSalesOrder.Visible = app.HasAccess(AccessRights.ds_order_create);
            ctrlIconProcessOrders.Visible = app.HasAccess(AccessRights.ds_order_create);
            ctrlLnkProcessOrders.Visible = app.HasAccess(AccessRights.ds_order_create);
            ctrlIconInvoiceOrders.Visible = app.HasAccess(AccessRights.ds_order_create);
            ctrlLnkInvoiceOrders.Visible = app.HasAccess(AccessRights.ds_order_create);
            ctrlIconNewInvoiceWOOrder.Visible = app.HasAccess(AccessRights.ds_order_create);
            ctrlLnkNewInvoiceWOOrder.Visible = app.HasAccess(AccessRights.ds_order_create);
            ctrlIconViewSalesOrder.Visible = app.HasAccess(AccessRights.ds_order_viewall);
            ctrlLnkViewSalesOrder.Visible = app.HasAccess(AccessRights.ds_order_viewall);
            // Menu items use Available rather than Visible. Available reports the value that was
            // set even when the menu is closed, and later lines read it back.
            newQuotesToolStripMenuItem.Available = app.HasAccess(AccessRights.ds_order_create);
            newSalesOrderToolStripMenuItem.Available = app.HasAccess(AccessRights.ds_order_create);
            newInvoiceToolStripMenuItem.Available = app.HasAccess(AccessRights.ds_order_create);
            viewSalesOrdersToolStripMenuItem.Available = app.HasAccess(AccessRights.ds_order_viewall);

            // Customer rows are governed by customer rights, not order rights, so they can stay
            // visible even when every order row is hidden.
            ctrlIconNewCustomer.Visible = app.HasAccess(AccessRights.ds_customer_create);
            ctrlLnkNewCustomer.Visible = app.HasAccess(AccessRights.ds_customer_create);
            ctrlIconViewCustomer.Visible = app.HasAccess(AccessRights.ds_customer_viewall);
            ctrlLnkViewCustomer.Visible = app.HasAccess(AccessRights.ds_customer_viewall);
            newCustomerToolStripMenuItem.Available = app.HasAccess(AccessRights.ds_customer_create);
            viewCustomersToolStripMenuItem.Available = app.HasAccess(AccessRights.ds_customer_viewall);

            // Each dashboard row is 24 pixels tall. Without ds_order_create, the five
            // order-creation rows above New Customer are all hidden, so New Customer moves up 5 ×
            // 24 = 120 pixels. With the right, the level stays 0 and the row returns to its
            // original position.
            int moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.ds_order_create)) moveUpLevel += 5;
            MoveControlUp(ctrlIconNewCustomer, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkNewCustomer, 24 * moveUpLevel);

            // View Customer sits just below View Sales Order, so it moves up one row (24 pixels)
            // only when ds_order_viewall is missing.
            moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.ds_order_viewall)) ++moveUpLevel;
            MoveControlUp(ctrlIconViewCustomer, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkViewCustomer, 24 * moveUpLevel);

            // Purchasing
            ctrlIconNewPurchaseOrder.Visible = app.HasAccess(AccessRights.po_order_create);
            // New purchase order, receive for an order and pay orders all depend on
            // po_order_create, which gives three rows that appear or disappear together.
            ctrlLnkNewPurchaseOrder.Visible = app.HasAccess(AccessRights.po_order_create);
            ctrlIconReceiveForAnOrder.Visible = app.HasAccess(AccessRights.po_order_create);
            ctrlLnkReceiveForAnOrder.Visible = app.HasAccess(AccessRights.po_order_create);
            ctrlIconPayOrders.Visible = app.HasAccess(AccessRights.po_order_create);
            ctrlLnkPayOrders.Visible = app.HasAccess(AccessRights.po_order_create);
            ctrlIconViewPurchaseOrder.Visible = app.HasAccess(AccessRights.po_order_viewall);
            ctrlLnkViewPurchaseOrder.Visible = app.HasAccess(AccessRights.po_order_viewall);
            newPurchaseOrderToolStripMenuItem.Available = app.HasAccess(AccessRights.po_order_create);
            receiveForAnOrderToolStripMenuItem.Available = app.HasAccess(AccessRights.po_order_create);
            payOrdersToolStripMenuItem.Available = app.HasAccess(AccessRights.po_order_create);
            viewPurchaseOrdersToolStripMenuItem.Available = app.HasAccess(AccessRights.po_order_viewall);


            // Vendor rows follow the vendor rights, which are independent of the purchase order
            // rights.
            ctrlIconNewVendor.Visible = app.HasAccess(AccessRights.po_vendor_create);
            ctrlLnkNewVendor.Visible = app.HasAccess(AccessRights.po_vendor_create);
            ctrlIconViewVendor.Visible = app.HasAccess(AccessRights.po_vendor_viewall);
            ctrlLnkViewVendor.Visible = app.HasAccess(AccessRights.po_vendor_viewall);
            newVendorToolStripMenuItem.Available = app.HasAccess(AccessRights.po_vendor_create);
            viewVendorsToolStripMenuItem.Available = app.HasAccess(AccessRights.po_vendor_viewall);

            // Without po_order_create, the three purchasing rows above New Vendor are hidden, so
            // it moves up 3 × 24 = 72 pixels.
            moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.po_order_create)) moveUpLevel += 3;
            MoveControlUp(ctrlIconNewVendor, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkNewVendor, 24 * moveUpLevel);

            // View Vendor moves up one row when View Purchase Order is hidden.
            moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.po_order_viewall)) ++moveUpLevel;
            MoveControlUp(ctrlIconViewVendor, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkViewVendor, 24 * moveUpLevel);


            // Inventory
            ctrlIconReorderStock.Visible = app.HasAccess(AccessRights.inv_item_reorder);
            // In the inventory column each row depends on its own right. Every row below counts
            // one level for each hidden row above it in the same group, so the visible rows close
            // up without gaps.
            ctrlLnkReorderStock.Visible = app.HasAccess(AccessRights.inv_item_reorder);
            reorderStockToolStripMenuItem1.Visible = app.HasAccess(AccessRights.inv_item_reorder);
            ctrlIconCountStock.Visible = app.HasAccess(AccessRights.inv_item_count);
            ctrlLnkCountStock.Visible = app.HasAccess(AccessRights.inv_item_count);
            countStockToolStripMenuItem.Available = app.HasAccess(AccessRights.inv_item_count);

            // Count Stock has only Reorder Stock above it, so the most it can move is one row.
            moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.inv_item_reorder)) ++moveUpLevel;
            MoveControlUp(ctrlIconCountStock, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkCountStock, 24 * moveUpLevel);

            ctrlIconTransferStock.Visible = app.HasAccess(AccessRights.inv_item_transfer);
            ctrlLnkTransferStock.Visible = app.HasAccess(AccessRights.inv_item_transfer);
            transferStockToolStripMenuItem.Available = app.HasAccess(AccessRights.inv_item_transfer);

            // Transfer Stock counts the hidden rows among Reorder and Count. For example, a user
            // who lacks both rights sees Transfer moved up 2 × 24 = 48 pixels, into the top slot.
            moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.inv_item_reorder)) ++moveUpLevel;
            if (!app.HasAccess(AccessRights.inv_item_count)) ++moveUpLevel;
            MoveControlUp(ctrlIconTransferStock, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkTransferStock, 24 * moveUpLevel);

            ctrlIconAdjustStock.Visible = app.HasAccess(AccessRights.inv_adjust_stock);
            ctrlLnkAdjustStock.Visible = app.HasAccess(AccessRights.inv_adjust_stock);
            adjustStockToolStripMenuItem.Available = app.HasAccess(AccessRights.inv_adjust_stock);

            // Adjust Stock counts Reorder, Count and Transfer. A user who lacks only the count
            // right sees it moved up 24 pixels.
            moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.inv_item_reorder)) ++moveUpLevel;
            if (!app.HasAccess(AccessRights.inv_item_count)) ++moveUpLevel;
            if (!app.HasAccess(AccessRights.inv_item_transfer)) ++moveUpLevel;
            MoveControlUp(ctrlIconAdjustStock, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkAdjustStock, 24 * moveUpLevel);

            ctrlIconNewProduct.Visible = app.HasAccess(AccessRights.inv_item_create);
            ctrlLnkNewProduct.Visible = app.HasAccess(AccessRights.inv_item_create);
            newItemToolStripMenuItem.Available = app.HasAccess(AccessRights.inv_item_create);

            // New Product counts all four rows above it, so it can move up by as much as 96
            // pixels.
            moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.inv_item_reorder)) ++moveUpLevel;
            if (!app.HasAccess(AccessRights.inv_item_count)) ++moveUpLevel;
            if (!app.HasAccess(AccessRights.inv_item_transfer)) ++moveUpLevel;
            if (!app.HasAccess(AccessRights.inv_adjust_stock)) ++moveUpLevel;
            MoveControlUp(ctrlIconNewProduct, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkNewProduct, 24 * moveUpLevel);

            // The view rows start a separate stack. Its top row, View Current Stock, never moves.
            ctrlIconViewCurrentStock.Visible = app.HasAccess(AccessRights.inv_stock_viewall);
            ctrlLnkViewCurrentStock.Visible = app.HasAccess(AccessRights.inv_stock_viewall);
            viewCurrentStockToolStripMenuItem.Available = app.HasAccess(AccessRights.inv_stock_viewall);

            ctrlIconViewHistory.Visible = app.HasAccess(AccessRights.inv_transx_viewall);
            ctrlLnkViewHistory.Visible = app.HasAccess(AccessRights.inv_transx_viewall);
            viewHistoryToolStripMenuItem.Available = app.HasAccess(AccessRights.inv_transx_viewall);

            // View History moves up one row when View Current Stock is hidden.
            moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.inv_stock_viewall)) ++moveUpLevel;
            MoveControlUp(ctrlIconViewHistory, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkViewHistory, 24 * moveUpLevel);

            ctrlIconViewProduct.Visible = app.HasAccess(AccessRights.inv_item_viewall);
            ctrlLnkViewProduct.Visible = app.HasAccess(AccessRights.inv_item_viewall);
            viewItemsToolStripMenuItem.Available = app.HasAccess(AccessRights.inv_item_viewall);

            // View Product counts hidden rows among View Current Stock and View History.
            moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.inv_stock_viewall)) ++moveUpLevel;
            if (!app.HasAccess(AccessRights.inv_transx_viewall)) ++moveUpLevel;
            MoveControlUp(ctrlIconViewProduct, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkViewProduct, 24 * moveUpLevel);

            ctrlIconViewProductCategory.Visible = app.HasAccess(AccessRights.inv_item_cat_viewall);
            ctrlLnkViewProductCategory.Visible = app.HasAccess(AccessRights.inv_item_cat_viewall);
            viewItemCategoriesToolStripMenuItem.Available = app.HasAccess(AccessRights.inv_item_cat_viewall);

            // View Product Category counts the three view rows above it. For example, with only
            // inv_item_viewall granted it moves up 2 × 24 = 48 pixels.
            moveUpLevel = 0;
            if (!app.HasAccess(AccessRights.inv_stock_viewall)) ++moveUpLevel;
            if (!app.HasAccess(AccessRights.inv_transx_viewall)) ++moveUpLevel;
            if (!app.HasAccess(AccessRights.inv_item_viewall)) ++moveUpLevel;
            MoveControlUp(ctrlIconViewProductCategory, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkViewProductCategory, 24 * moveUpLevel);

            // Admin
            editCompanyInfoToolStripMenuItem.Available =
                app.HasAccess(AccessRights.admin_settings_viewall)
                || app.IsAdministrator()
                || app.HasAccess(AccessRights.admin_forum_viewall);
            // The dashboard Settings row reads back the menu item's Available value that was just
            // computed, so the two always agree.
            ctrlIconViewSettings.Visible = editCompanyInfoToolStripMenuItem.Available;
            ctrlLnkViewSettings.Visible = editCompanyInfoToolStripMenuItem.Available;

            // The test here is the exact negation of the settings condition above. Help Center
            // moves up one row only when the Settings row above it is hidden.
            moveUpLevel = 0;
            if ((!app.HasAccess(AccessRights.admin_settings_viewall))
                && (!app.IsAdministrator())
                && (!app.HasAccess(AccessRights.admin_forum_viewall))) ++moveUpLevel;
            MoveControlUp(ctrlIconViewHelpCenter, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkViewHelpCenter, 24 * moveUpLevel);

            // The visibility flags are kept in locals because the move calculations further down
            // need them.
            bool importDataVisible = app.HasAccess(AccessRights.admin_import_data);
            ctrlIconImportData.Visible = importDataVisible;
            ctrlLnkImportData.Visible = importDataVisible;
            importToolStripMenuItem.Available = importDataVisible;

            bool exportDataVisible = app.HasAccess(AccessRights.admin_export_data);
            ctrlIconExportData.Visible = exportDataVisible;
            ctrlLnkExportData.Visible = exportDataVisible;
            exportToolStripMenuItem.Available = exportDataVisible;

            // Export moves up 24 pixels when Import, the row above it, is hidden.
            moveUpLevel = 0;
            if (!importDataVisible) ++moveUpLevel;
            MoveControlUp(ctrlIconExportData, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkExportData, 24 * moveUpLevel);

            // Backup is also withheld while the session runs on sample data, whatever rights the
            // user holds.
            bool backupDataVisible = app.HasAccess(AccessRights.admin_backup_data) && !CurrentSession.IsUsingSampleData;
            ctrlIconBackupData.Visible = backupDataVisible;
            ctrlLnkBackupData.Visible = backupDataVisible;
            backupDataToolStripMenuItem.Available = backupDataVisible;

            // Restore is likewise withheld on sample data. Reset stays available there, because
            // the reset action switches to a sample reset in that case.
            restoreDataToolStripMenuItem.Available = app.HasAccess(AccessRights.admin_delete_data) && !CurrentSession.IsUsingSampleData;
            resetAllDataToolStripMenuItem.Available = app.HasAccess(AccessRights.admin_delete_data);
            // The Backup/Restore parent menu is shown only when at least one of its three children
            // is available. This is why it is computed after them.
            backupRestoreToolStripMenuItem.Available = backupDataToolStripMenuItem.Available ||
                restoreDataToolStripMenuItem.Available || resetAllDataToolStripMenuItem.Available;

            // Backup moves by the count of hidden rows among Import and Export.
            moveUpLevel = 0;
            if (!importDataVisible) ++moveUpLevel;
            if (!exportDataVisible) ++moveUpLevel;
            MoveControlUp(ctrlIconBackupData, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkBackupData, 24 * moveUpLevel);

            // The Upgrade row counts Import, Export and Backup. For example, on sample data with
            // every right granted, only Backup is hidden, so Upgrade moves up 24 pixels.
            moveUpLevel = 0;
            if (!importDataVisible) ++moveUpLevel;
            if (!exportDataVisible) ++moveUpLevel;
            if (!backupDataVisible) ++moveUpLevel;
            MoveControlUp(ctrlIconUpgradeinFlow, 24 * moveUpLevel);
            MoveControlUp(ctrlLnkUpgradeinFlow, 24 * moveUpLevel);


            // Reports
            ctrlIconCustomizeReports.Visible = app.HasAccess(AccessRights.rpt_custom_create);
            // Report rows are not repositioned, only shown or hidden.
            ctrlLnkCustomizeReports.Visible = app.HasAccess(AccessRights.rpt_custom_create);
            customizeReportsToolStripMenuItem.Available = app.HasAccess(AccessRights.rpt_custom_create);

            ctrlIconViewReportsList.Visible = app.HasAccess(AccessRights.rpt_view_own);
            ctrlLnkViewReportsList.Visible = app.HasAccess(AccessRights.rpt_view_own);
            viewReportsListToolStripMenuItem.Available = app.HasAccess(AccessRights.rpt_view_own);


            // Runs last so that it sees the final Available state of every toolbar item set above.
            UIHelper.HideRedundantSeparators(ctrlTopmostToolbar);
        }

        #endregion

        #region Event Handlers

        #region Toolbar Search

        /// <summary>
        /// Launches a search on inFlow Help
        /// </summary>
        private void ctrlSearchForHelp_Click(object sender, System.EventArgs e)
        {
            // A click on the button and a press of Enter in the box both lead to the same search
            // routine.
            SearchForHelp();
        }

        /// <summary>
        /// Brings the forum window forward and searches it. While the box still shows the
        /// placeholder text, an empty query is sent instead of the placeholder.
        /// </summary>
        private void SearchForHelp()
        {
            Forum.Show();
            Forum.Focus();

            Forum.SearchAllForums(ctrlHelp.Text == HELP_DEFAULT_STRING ? "" : ctrlHelp.Text);
        }

        private void ctrlHelp_Enter(object sender, EventArgs e)
        {
            // Clears the grey placeholder on focus so the user can type straight away. Text the
            // user has typed is left unchanged.
            if (ctrlHelp.Text == HELP_DEFAULT_STRING)
            {
                ctrlHelp.Text = "";
                ctrlHelp.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void ctrlHelp_Leave(object sender, EventArgs e)
        {
            // On leaving the box, restores the placeholder in dark grey when the box is empty.
            // That grey text is what SearchForHelp and ctrlHelp_Enter compare against
            // HELP_DEFAULT_STRING.
            if (ctrlHelp.Text == "" || ctrlHelp.Text == HELP_DEFAULT_STRING)
            {
                ctrlHelp.Text = HELP_DEFAULT_STRING;
                ctrlHelp.ForeColor = System.Drawing.Color.DarkGray;
            }
        }

        private void ctrlHelp_EnterPressed(object sender, EventArgs e)
        {
            SearchForHelp();
        }

        #endregion

        #region Data

        /// <summary>
        /// Loads the Import wizard form
        /// </summary>
        private void importToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The wizard is opened modeless with Show, so the main window stays usable while it
            // runs.
            FmImportWizard w = new FmImportWizard();
            w.Show();
        }

        /// <summary>
        /// Loads the Export wizard form
        /// </summary>
        private void exportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The export wizard is also modeless.
            FmExportWizard w = new FmExportWizard();
            w.Show();
        }

        /// <summary>
        /// Gets a filename to backup the user's entire DB
        /// </summary>
        private void backupToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionBackupData();
        }

        /// <summary>
        /// Suggests a file name made of a prefix and today's date in yyyyMMdd form, which gives
        /// eight digits for year, month and day. Either OK or Yes from the dialog starts the
        /// backup. Any other result, such as Cancel, falls through the switch and does nothing.
        /// </summary>
        public void ActionBackupData()
        {
            backupSaveFileDialog.FileName = "inFlow_Backup_" + DateTime.Today.ToString("yyyyMMdd");
            System.Windows.Forms.DialogResult dialogResult = backupSaveFileDialog.ShowDialog();
            switch (dialogResult)
            {
                case System.Windows.Forms.DialogResult.OK:
                case System.Windows.Forms.DialogResult.Yes:
                    StartProgressBar("Saving data to backup file...");
                    // Repaints before the backup call, which blocks the UI thread, so the progress
                    // message appears while it runs.
                    this.Refresh();
                    bool success = BackupRestoreHelper.CreateBackupFile(backupSaveFileDialog.FileName);
                    // The helper reports failure through its return value, so no try/catch is
                    // needed here. Usage is recorded only when the backup succeeds.
                    if (success)
                    {
                        UsageTracker.Instance.QueueUpPerformedAction(
                        UsageTracker.Module.Admin, UsageTracker.Entity.Backup, UsageTracker.Action.Add);

                        EndProgressBar(EnumStatusBarStatusType.StatusType.Success, "Finished saving data to backup file!");
                    }
                    else
                    {
                        // Failure is reported twice: once in a modal popup and once in the status
                        // bar, which also stops the progress indicator.
                        DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Failed to backup data.  Check that the folder selected is accessible.");
                        EndProgressBar(EnumStatusBarStatusType.StatusType.Failure, "Failed to backup data.  Check that the folder selected is accessible.");
                    }
                    break;
            }
        }


        /// <summary>
        /// Gets a filename to restore the DB from a backup file
        /// </summary>
        private void restoreDataToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActionRestoreData();
        }

        /// <summary>
        /// Follows this order: warning, check for other users, file choice, restore, restart.
        /// Cancelling at any prompt returns before any data is touched.
        /// </summary>
        public void ActionRestoreData()
        {
            if (DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Warning, UIString_DialogStrings.Warning_RestoreBackup) == PopupDialogResult.Cancel)
                return;

            try
            {
                // A positive count means other sessions are connected, and the user must confirm
                // before continuing. If the check itself throws, the exception is handled and the
                // restore is abandoned instead of carried out blindly.
                int numMoreUsers = LicenseCheckIn.Instance.CheckForOtherUsers();
                if (numMoreUsers > 0)
                {
                    if (DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Warning,
                        "There are other users logged into inFlow.  Do you want to kick them off immediately and proceed with the database restore?")
                        == PopupDialogResult.Cancel) return;
                }
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                return;
            }

            // Only OK or Yes goes on to the restore. Any other dialog result ends the method
            // without doing anything.
            System.Windows.Forms.DialogResult dialogResult = restoreOpenFileDialog.ShowDialog();
            switch (dialogResult)
            {
                case System.Windows.Forms.DialogResult.OK:
                case System.Windows.Forms.DialogResult.Yes:
                    StartProgressBar("Restoring data from backup file...");
                    this.Refresh();
                    bool success = BackupRestoreHelper.RestoreDBToBackupFile(restoreOpenFileDialog.FileName);
                    if (success)
                    {
                        UsageTracker.Instance.QueueUpPerformedAction(
                        UsageTracker.Module.Admin, UsageTracker.Entity.Restore, UsageTracker.Action.Add);

                        // On success the application restarts instead of returning to the form.
                        // The window is hidden and repainted first, so the old data is not shown
                        // in the meantime.
                        StartProgressBar("Finished restoring data.  Restarting the software now...");
                        this.Hide();
                        this.Refresh();
                        RestartApp();
                    }
                    else
                    {
                        // When the restore fails, the form stays open and the status bar shows the
                        // failure.
                        DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Failed to restore data.  Check that the file selected is accessible.");
                        EndProgressBar(EnumStatusBarStatusType.StatusType.Failure, "Failed to restore data.  Check that the file selected is accessible.");
                    }
                    break;
            }
        }


        /// <summary>
        /// Sample mode is read from ConnectionTarget here. The reset menu item itself stays
        /// available in both modes.
        /// </summary>
        private void resetDatabaseToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (ConnectionTarget.Instance.UseSample == true)
            {
                ActionResetSampleDatabase();
                return;
            }
            ActionResetDatabase();
        }

        /// <summary>
        /// Resets the sample database through the same confirm-and-check sequence. Unlike the real
        /// reset, it does not ask for a backup file first.
        /// </summary>
        public void ActionResetSampleDatabase()
        {
            if (DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Warning,
                "Warning:  This will reset your sample database back to its default data.", true) == PopupDialogResult.Cancel)
                return;

            try
            {
                // If checking for other users fails, the exception is handled and the reset is
                // abandoned.
                int numMoreUsers = LicenseCheckIn.Instance.CheckForOtherUsers();
                if (numMoreUsers > 0)
                {
                    if (DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Warning,
                        "There are other users logged into inFlow.  Do you want to kick them off immediately and proceed with the sample database reset?")
                        == PopupDialogResult.Cancel) return;
                }
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                return;
            }

            StartProgressBar("Resetting sample database...");
            this.Refresh();
            // ResetSampleDB reports failure by throwing rather than by a return value. The flag
            // becomes true only if the call returns normally.
            bool success = false;

            try
            {
                BackupRestoreHelper.ResetSampleDB();
                success = true;
            }
            catch (Exception ex)
            {
                // The exception is handled here and not rethrown, so control goes on to the
                // failure branch below.
                StandardExceptionHandler.PublicInstance.HandleException(ex);
            }

            if (success)
            {
                // Usage is recorded only after a successful reset, and then the application
                // restarts.
                UsageTracker.Instance.QueueUpPerformedAction(
                UsageTracker.Module.Admin, UsageTracker.Entity.ResetSampleDatabase, UsageTracker.Action.View);

                StartProgressBar("Finished resetting sample database.  Restarting the software now...");
                this.Hide();
                this.Refresh();
                RestartApp();
            }
            else
            {
                // On failure no popup is shown, only the status bar message. The handled exception
                // has already been reported above.
                EndProgressBar(EnumStatusBarStatusType.StatusType.Failure, "Failed to reset sample database.");
            }
        }
        /// <summary>
        /// Resets the real database to blank, but only after a backup succeeds. If the backup
        /// fails, the reset is never tried, so data is never deleted without a saved copy.
        /// </summary>
        public void ActionResetDatabase()
        {
            if (DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Warning,
                "Warning:  This will back up your database and then reset it to be blank, deleting all existing data.", true) == PopupDialogResult.Cancel)
                return;

            try
            {
                // The other-user check and its error handling work the same way as in the restore
                // path.
                int numMoreUsers = LicenseCheckIn.Instance.CheckForOtherUsers();
                if (numMoreUsers > 0)
                {
                    if (DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Warning,
                        "There are other users logged into inFlow.  Do you want to kick them off immediately and proceed with the database reset?")
                        == PopupDialogResult.Cancel) return;
                }
            }
            catch (Exception ex)
            {
                StandardExceptionHandler.PublicInstance.HandleException(ex);
                return;
            }

            // The same date-stamped default name as a plain backup. Cancelling this save dialog
            // cancels the whole reset.
            backupSaveFileDialog.FileName = "inFlow_Backup_" + DateTime.Today.ToString("yyyyMMdd");
            System.Windows.Forms.DialogResult dialogResult = backupSaveFileDialog.ShowDialog();
            switch (dialogResult)
            {
                case System.Windows.Forms.DialogResult.OK:
                case System.Windows.Forms.DialogResult.Yes:
                    StartProgressBar("Saving data to backup file before database reset...");
                    this.Refresh();
                    // The reset step is inside the success branch, so a failed backup stops the
                    // process before anything is deleted.
                    bool success = BackupRestoreHelper.CreateBackupFile(backupSaveFileDialog.FileName);
                    if (success)
                    {
                        StartProgressBar("Resetting database to blank...");
                        this.Refresh();
                        // Unlike ResetSampleDB, this helper reports failure through its return
                        // value.
                        bool resetSuccess = BackupRestoreHelper.ResetDatabaseToBlank();
                        if (resetSuccess)
                        {
                            UsageTracker.Instance.QueueUpPerformedAction(
                            UsageTracker.Module.Admin, UsageTracker.Entity.ResetDatabase, UsageTracker.Action.View);

                            // After a reset the application restarts, just as it does after a
                            // restore, with the window hidden first.
                            StartProgressBar("Finished resetting database to blank.  Restarting the software now...");
                            this.Hide();
                            this.Refresh();
                            RestartApp();
                        }
                        else
                        {
                            // At this point the backup file exists, but the reset failed. The user
                            // is told about the failure, and no restart happens.
                            DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Failed to reset database to blank.");
                            EndProgressBar(EnumStatusBarStatusType.StatusType.Failure, "Failed to reset database to blank.");
                        }
                    }
                    else
                    {
                        // This message is the same one used when a plain backup fails.
                        DlgPopupDialog.ShowDialog(this.ParentForm, PopupDialogType.Error, "Failed to backup data.  Check that the folder selected is accessible.");
                        EndProgressBar(EnumStatusBarStatusType.StatusType.Failure, "Failed to backup data.  Check that the folder selected is accessible.");
                    }
                    break;
            }
        }

        #endregion


        #endregion

    }
}
