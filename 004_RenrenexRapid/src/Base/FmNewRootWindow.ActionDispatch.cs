/*
 * Routes a menu click, action button, shortcut or service request to the screen or dialog it
 * names. Before anything opens, it checks the current user's rights and, for some items, the
 * edition. APIDoAction wraps one switch in shared setup and cleanup: it shows the wait cursor,
 * suspends layout and may flag the main panel as hidden. Most cases then either get a tab control
 * from ChangeTabPage and prime it, open a standalone form, or hand off to an Action helper. Tab
 * cases prime their control in a fixed order: search filters first, then NewRecord, then Show with
 * the panel layout. Only controls obtained from ChangeTabPage are handed back to the caller.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using Renrenex.Rapid.Module;
using Csla;

namespace Renrenex.Rapid.Base {
	public partial class FmNewRootWindow : FormWithFormClicked, IFormWithStatusBar, IInitializeClass, IControlByEdition, ISecuredControl,
IControlByOptions {
		/// <summary>
		/// Actions may be taken from clicks on submenu items or action buttons. This procedure handles both those scenarios and the new UI scenario where items/screens are opened in tabs.
		/// </summary>
		/// <param name="tabAction"></param>
		/// <param name="action"></param>
		/// <param name="param">For reports, this is a ReportParameter holding the report type, and an optional saved report settings id (which may not always be applicable). For the Knowledge Base, if it is an integer, treat it as an article id (e.g. FmNewRootWindow.APIDoAction(SubmenuItem.H_KnowledgeBase, TabAction.View, 210013); if it is a string, it is a filter criteria)</param>
		/// <returns>For items/screens opened in tabs, an instance of CtrlBase is returned. Otherwise, null.</returns>
		/// <remarks>This is used to impersonate the user clicking on a submenu item of the main menu system. This needs to be here in the form because it relies extensively on security access rights (which may be different for different users). Is also made public so that the same access can be run by shortcut keys, or by other connected services.
		/// </remarks>
		public Control APIDoAction(SubmenuItem action, TabAction tabAction, object param) {
			// The wait cursor and suspended layout are only undone after the switch. Every case
			// must therefore leave with break and fall through to the shared cleanup rather than
			// returning early.
			Cursor.Current = Cursors.WaitCursor;
			SuspendLayout();

			// Full-screen actions raise tabHideMainPanel only for this one call. It is cleared
			// again after the switch, whatever the case did.
			if (IsFullScreenAction(action)) tabHideMainPanel = true;

			// Shared by the sales listing cases that filter by status, each of which assigns a
			// fresh list to it. The purchase cases build their own local lists instead.
			List<int> statuses;
			// Stays null unless a case gets a control from ChangeTabPage. A failed rights check, a
			// null control, or a form, dialog or web action all return null.
			Control ctrlToReturn = null;
			// Looked up once from the action before the switch and handed to each ChangeTabPage
			// call. The opened tab therefore carries the help articles for the item that was
			// chosen.
			EnumHelpArticles[] ctrlHelpArticles = GetContextArticlesIds(action);

			switch (action) {
				case SubmenuItem.G_Overview:
					// The overview has no rights check, so any user can reach it. A null from
					// ChangeTabPage leaves the result null.
					CtrlOverview ctrlOverview = (CtrlOverview)ChangeTabPage(tabAction, Page.G_Overview, Action.New, null, null, null, "Homepage", ctrlHelpArticles);
					if (ctrlOverview != null) { ctrlToReturn = ctrlOverview; }
					break;

				case SubmenuItem.G_Dashboard:
					// The dashboard is gated by the report view right. When the check fails, the
					// case breaks before any tab is opened.
					if (!CheckSecurityRights(Security.AccessRights.RPT_Reports_View)) { break; }
					CtrlDashboard ctrlDashboard = (CtrlDashboard)ChangeTabPage(tabAction, Page.G_Dashboard, Action.New, null, null, null, "Dashboard", ctrlHelpArticles);
					if (ctrlDashboard != null) { ctrlToReturn = ctrlDashboard; }
					break;

				case SubmenuItem.G_GetStarted:
				// The general menu entry and the help menu entry both land on the same Get Started
				// page.
				case SubmenuItem.H_GetStarted:
					CtrlGetStarted ctrlGetStarted = (CtrlGetStarted)ChangeTabPage(tabAction, Page.G_GetStarted, Action.New, null, null, null, "Get Started", ctrlHelpArticles);
					if (ctrlGetStarted != null) { ctrlToReturn = ctrlGetStarted; }
					break;

				case SubmenuItem.G_ImportData:
					if (!CheckSecurityRights(Security.AccessRights.SETG_Import_Edit)) { break; }
					// Wizards and other standalone forms are opened modeless with Show and are not
					// returned, so the caller gets null for these actions.
					FmImportWizard importWizard = new FmImportWizard();
					importWizard.Show();
					break;

				case SubmenuItem.G_ExportData:
					if (!CheckSecurityRights(Security.AccessRights.SETG_Export_Edit)) { break; }
					FmExportWizard exportWizard = new FmExportWizard();
					exportWizard.Show();
					break;

				case SubmenuItem.G_BackupData:
					if (!CheckSecurityRights(Security.AccessRights.SETG_Backup_Edit)) { break; }
					ActionBackupData();
					break;

				case SubmenuItem.G_RestoreData:
					// Restore and reset share the same SETG_RestoreReset_Edit right, so a user who
					// can do one can do the other.
					if (!CheckSecurityRights(Security.AccessRights.SETG_RestoreReset_Edit)) { break; }
					ActionRestoreData();
					break;

				case SubmenuItem.G_ResetAllData:
					if (!CheckSecurityRights(Security.AccessRights.SETG_RestoreReset_Edit)) { break; }
					// Reset picks its target from the current connection: the sample database when
					// it is in use, otherwise the real database.
					if (ConnectionTarget.Instance.UseSample) {
						ActionResetSampleDatabase();
					} else {
						ActionResetDatabase();
					}
					break;

				case SubmenuItem.G_ChangeUser:
					// No rights check is made here before ActionChangeUser runs.
					ActionChangeUser();
					break;

				case SubmenuItem.S_NewSQ:
					if (!CheckSecurityRights(Security.AccessRights.SALES_SalesOrder_View)) { break; }
					// The quote and order entries share the sales order page. The quote call
					// passes 1 and an extra caption argument, while the order call passes 2 in the
					// same position.
					CtrlSalesOrder ctrlSalesOrder1 = (CtrlSalesOrder)ChangeTabPage(tabAction, Page.S_SO, Action.New, ShowPanel.PartialListingWithDetails, 1, null, "New Sales Quote", ctrlHelpArticles, "Sales Quote");
					if (ctrlSalesOrder1 != null) {
						// The search filter is narrowed to quotes before the new record is
						// created. This case passes false as the second argument, where the
						// listing cases below pass true.
						List<int> doctype = new List<int>();
						doctype.Add((int)EnumSalesOrderStatus.Enums.Quote);
						ctrlSalesOrder1.UpdateSearchStatus(doctype, false);

						// NewRecord is given the Quote type. Show comes last, only after the
						// filter and the record are in place.
						ctrlSalesOrder1.NewRecord(EnumSalesOrderType.Enums.Quote, true);
						ctrlSalesOrder1.Show(ShowPanel.PartialListingWithDetails);
						ctrlToReturn = ctrlSalesOrder1;
					}
					break;

				case SubmenuItem.S_NewSO:
					if (!CheckSecurityRights(Security.AccessRights.SALES_SalesOrder_View)) { break; }
					CtrlSalesOrder ctrlSalesOrder2 = (CtrlSalesOrder)ChangeTabPage(tabAction, Page.S_SO, Action.New, ShowPanel.PartialListingWithDetails, 2, null, "New Sales Order", ctrlHelpArticles);
					if (ctrlSalesOrder2 != null) {
						List<int> doctype = new List<int>();
						doctype.Add((int)EnumSalesOrderStatus.Enums.Open);  // Sales Order
						doctype.Add((int)EnumSalesOrderStatus.Enums.InProgress);  // Sales Work Order
						ctrlSalesOrder2.UpdateSearchStatus(doctype, false);

						// Order entry also switches to the Order tab before showing, which the
						// quote path does not do.
						ctrlSalesOrder2.NewRecord(EnumSalesOrderType.Enums.Order, true);
						ctrlSalesOrder2.ShowTab(CtrlSalesOrder.Tabs.Order);
						ctrlSalesOrder2.Show(ShowPanel.PartialListingWithDetails);
						ctrlToReturn = ctrlSalesOrder2;
					}
					break;

				case SubmenuItem.S_SOList:
					if (!CheckSecurityRights(Security.AccessRights.SALES_SalesOrder_View)) { break; }
					// Listing cases open with Action.View and a full listing. They still call
					// NewRecord before Show, just as the new-record cases do.
					CtrlSalesOrder ctrlSalesOrder3 = (CtrlSalesOrder)ChangeTabPage(tabAction, Page.S_SO, Action.View, ShowPanel.FullListing, null, null, "Sales Order Listing", ctrlHelpArticles);
					if (ctrlSalesOrder3 != null) {
						ctrlSalesOrder3.RefreshWholeList(true);    // Make sure that the search and the list itself are sync
						ctrlSalesOrder3.NewRecord(EnumSalesOrderType.Enums.Order, true);
						ctrlSalesOrder3.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlSalesOrder3;
					}
					break;

				case SubmenuItem.S_SOList_RecentOrders:
					if (!CheckSecurityRights(Security.AccessRights.SALES_SalesOrder_View)) { break; }
					CtrlSalesOrder ctrlSalesOrder4 = (CtrlSalesOrder)ChangeTabPage(tabAction, Page.S_SO, Action.View, ShowPanel.FullListing, null, null, "Sales Order Listing", ctrlHelpArticles);
					if (ctrlSalesOrder4 != null) {
						// Recent orders reset the date filter to the All range rather than
						// filtering by status.
						ctrlSalesOrder4.UpdateSearchDate(new DateRange(EnumDateRanges.Enums.All));
						ctrlSalesOrder4.NewRecord(EnumSalesOrderType.Enums.Order, true);
						ctrlSalesOrder4.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlSalesOrder4;
					}
					break;

				case SubmenuItem.S_SOList_OpenOrders:
					if (!CheckSecurityRights(Security.AccessRights.SALES_SalesOrder_View)) { break; }
					CtrlSalesOrder ctrlSalesOrder5 = (CtrlSalesOrder)ChangeTabPage(tabAction, Page.S_SO, Action.View, ShowPanel.FullListing, null, null, "Sales Order Listing", ctrlHelpArticles);
					if (ctrlSalesOrder5 != null) {
						// Open orders filter on the Open and InProgress statuses. The
						// shipped/invoiced and paid cases below reuse this variable with their own
						// statuses.
						statuses = new List<int>();
						statuses.Add((int)EnumSalesOrderStatus.Enums.Open);  // Sales Order
						statuses.Add((int)EnumSalesOrderStatus.Enums.InProgress);  // Sales Work Order

						ctrlSalesOrder5.UpdateSearchStatus(statuses, true);
						ctrlSalesOrder5.NewRecord(EnumSalesOrderType.Enums.Order, true);
						ctrlSalesOrder5.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlSalesOrder5;
					}
					break;

				case SubmenuItem.S_SOList_ShippedInvoicedOrders:
					if (!CheckSecurityRights(Security.AccessRights.SALES_SalesOrder_View)) { break; }
					CtrlSalesOrder ctrlSalesOrder6 = (CtrlSalesOrder)ChangeTabPage(tabAction, Page.S_SO, Action.View, ShowPanel.FullListing, null, null, "Sales Order Listing", ctrlHelpArticles);
					if (ctrlSalesOrder6 != null) {
						statuses = new List<int>();
						statuses.Add((int)EnumSalesOrderStatus.Enums.FullyShipped);  // Sales Shipped Order
						statuses.Add((int)EnumSalesOrderStatus.Enums.Invoiced);  // Sales Invoiced Order
						
						ctrlSalesOrder6.UpdateSearchStatus(statuses, true);
						ctrlSalesOrder6.NewRecord(EnumSalesOrderType.Enums.Order, true);
						ctrlSalesOrder6.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlSalesOrder6;
					}
					break;

				case SubmenuItem.S_SOList_PaidOrders:
					if (!CheckSecurityRights(Security.AccessRights.SALES_SalesOrder_View)) { break; }
					CtrlSalesOrder ctrlSalesOrder7 = (CtrlSalesOrder)ChangeTabPage(tabAction, Page.S_SO, Action.View, ShowPanel.FullListing, null, null, "Sales Order Listing", ctrlHelpArticles);
					if (ctrlSalesOrder7 != null) {
						statuses = new List<int>();
						statuses.Add((int)EnumSalesOrderStatus.Enums.Paid); // Sales Paid Order
						
						ctrlSalesOrder7.UpdateSearchStatus(statuses, true);
						ctrlSalesOrder7.NewRecord(EnumSalesOrderType.Enums.Order, true);
						ctrlSalesOrder7.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlSalesOrder7;
					}
					break;

				case SubmenuItem.S_NewCustomer:
					if (!CheckSecurityRights(Security.AccessRights.SALES_Customer_View)) { break; }
					CtrlCustomer ctrlCustomer1 = (CtrlCustomer)ChangeTabPage(tabAction, Page.S_Customer, Action.New, ShowPanel.PartialListingWithDetails, null, null, "New Customer", ctrlHelpArticles);
					if (ctrlCustomer1 != null) {
						// New-record cases refresh the list with false, while listing cases such
						// as the one below refresh with true.
						ctrlCustomer1.RefreshWholeList(false);    // Make sure that the search and the list itself are sync
						ctrlCustomer1.NewRecord();
						ctrlCustomer1.Show(ShowPanel.PartialListingWithDetails);
						ctrlToReturn = ctrlCustomer1;
					}
					break;

				case SubmenuItem.S_CustomersList:
					if (!CheckSecurityRights(Security.AccessRights.SALES_Customer_View)) { break; }
					CtrlCustomer ctrlCustomer2 = (CtrlCustomer)ChangeTabPage(tabAction, Page.S_Customer, Action.View, ShowPanel.FullListing, null, null, "Customer Listing", ctrlHelpArticles);
					if (ctrlCustomer2 != null) {
						// The customer listing refreshes with true and, like the other listings,
						// still calls NewRecord before showing the full list.
						ctrlCustomer2.RefreshWholeList(true);
						ctrlCustomer2.NewRecord();
						ctrlCustomer2.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlCustomer2;
					}
					break;

				case SubmenuItem.P_NewPO:
					if (!CheckSecurityRights(Security.AccessRights.PUR_PurchaseOrder_View)) { break; }
					// Purchase orders follow the sales order pattern, but NewRecord takes no type
					// and no numeric argument is passed to ChangeTabPage.
					CtrlPurchaseOrder ctrlPurchaseOrder1 = (CtrlPurchaseOrder)ChangeTabPage(tabAction, Page.P_PO, Action.New, ShowPanel.PartialListingWithDetails, null, null, "New Purchase Order", ctrlHelpArticles);
					if (ctrlPurchaseOrder1 != null) {
						List<int> doctype = new List<int>();
						doctype.Add((int)EnumPurchaseOrderStatus.Enums.Open);  // Purchase Order
						doctype.Add((int)EnumPurchaseOrderStatus.Enums.InProgress);  // Purchase Work Order
						ctrlPurchaseOrder1.UpdateSearchStatus(doctype, false);

						ctrlPurchaseOrder1.NewRecord();
						ctrlPurchaseOrder1.ShowTab(CtrlPurchaseOrder.Tabs.Order);
						ctrlPurchaseOrder1.Show(ShowPanel.PartialListingWithDetails);
						ctrlToReturn = ctrlPurchaseOrder1;
					}
					break;

				case SubmenuItem.P_POList:
					if (!CheckSecurityRights(Security.AccessRights.PUR_PurchaseOrder_View)) { break; }
					CtrlPurchaseOrder ctrlPurchaseOrder2 = (CtrlPurchaseOrder)ChangeTabPage(tabAction, Page.P_PO, Action.View, ShowPanel.FullListing, null, null, "Purchase Order Listing", ctrlHelpArticles);
					if (ctrlPurchaseOrder2 != null) {
						ctrlPurchaseOrder2.RefreshWholeList(true);    // Make sure that the search and the list itself are sync
						ctrlPurchaseOrder2.NewRecord();
						ctrlPurchaseOrder2.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlPurchaseOrder2;
					}
					break;

				case SubmenuItem.P_POList_RecentOrders:
					if (!CheckSecurityRights(Security.AccessRights.PUR_PurchaseOrder_View)) { break; }
					CtrlPurchaseOrder ctrlPurchaseOrder3 = (CtrlPurchaseOrder)ChangeTabPage(tabAction, Page.P_PO, Action.View, ShowPanel.FullListing, null, null, "Purchase Order Listing", ctrlHelpArticles);
					if (ctrlPurchaseOrder3 != null) {
						// Like the sales equivalent, recent purchase orders set the date range to
						// All instead of filtering by status.
						ctrlPurchaseOrder3.UpdateSearchDate(new DateRange(EnumDateRanges.Enums.All));
						ctrlPurchaseOrder3.NewRecord();
						ctrlPurchaseOrder3.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlPurchaseOrder3;
					}
					break;

				case SubmenuItem.P_POList_OpenOrders:
					if (!CheckSecurityRights(Security.AccessRights.PUR_PurchaseOrder_View)) { break; }
					CtrlPurchaseOrder ctrlPurchaseOrder4 = (CtrlPurchaseOrder)ChangeTabPage(tabAction, Page.P_PO, Action.View, ShowPanel.FullListing, null, null, "Purchase Order Listing", ctrlHelpArticles);
					if (ctrlPurchaseOrder4 != null) {
						List<int> doctype = new List<int>();
						doctype.Add((int)EnumPurchaseOrderStatus.Enums.Open);  // Purchase Order
						doctype.Add((int)EnumPurchaseOrderStatus.Enums.InProgress);  // Purchase Work Order
						ctrlPurchaseOrder4.UpdateSearchStatus(doctype, true);

						ctrlPurchaseOrder4.NewRecord();
						ctrlPurchaseOrder4.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlPurchaseOrder4;
					}
					break;

				case SubmenuItem.P_POList_ReceivedOrders:
					if (!CheckSecurityRights(Security.AccessRights.PUR_PurchaseOrder_View)) { break; }
					CtrlPurchaseOrder ctrlPurchaseOrder5 = (CtrlPurchaseOrder)ChangeTabPage(tabAction, Page.P_PO, Action.View, ShowPanel.FullListing, null, null, "Purchase Order Listing", ctrlHelpArticles);
					if (ctrlPurchaseOrder5 != null) {
						List<int> doctype = new List<int>();
						// Received orders filter on ReceivedInFull only, and paid orders below
						// filter on Paid only. Each builds a one-item list.
						doctype.Add((int)EnumPurchaseOrderStatus.Enums.ReceivedInFull);  // Purchase Received Order
						ctrlPurchaseOrder5.UpdateSearchStatus(doctype, true);

						ctrlPurchaseOrder5.NewRecord();
						ctrlPurchaseOrder5.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlPurchaseOrder5;
					}
					break;

				case SubmenuItem.P_POList_PaidOrders:
					if (!CheckSecurityRights(Security.AccessRights.PUR_PurchaseOrder_View)) { break; }
					CtrlPurchaseOrder ctrlPurchaseOrder6 = (CtrlPurchaseOrder)ChangeTabPage(tabAction, Page.P_PO, Action.View, ShowPanel.FullListing, null, null, "Purchase Order Listing", ctrlHelpArticles);
					if (ctrlPurchaseOrder6 != null) {
						List<int> doctype = new List<int>();
						doctype.Add((int)EnumPurchaseOrderStatus.Enums.Paid);  // Purchase Paid Order
						ctrlPurchaseOrder6.UpdateSearchStatus(doctype, true);

						ctrlPurchaseOrder6.NewRecord();
						ctrlPurchaseOrder6.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlPurchaseOrder6;
					}
					break;

				case SubmenuItem.P_NewVendor:
					if (!CheckSecurityRights(Security.AccessRights.PUR_Vendor_View)) { break; }
					// Vendors and products follow the same pattern as customers: a refresh with
					// false and NewRecord for new entries, and a refresh with true for listings.
					CtrlVendor ctrlVendor1 = (CtrlVendor)ChangeTabPage(tabAction, Page.P_Vendor, Action.New, ShowPanel.PartialListingWithDetails, null, null, "New Vendor", ctrlHelpArticles);
					if (ctrlVendor1 != null) {
						ctrlVendor1.RefreshWholeList(false);    // Make sure that the search and the list itself are sync
						ctrlVendor1.NewRecord();
						ctrlVendor1.Show(ShowPanel.PartialListingWithDetails);
						ctrlToReturn = ctrlVendor1;
					}
					break;

				case SubmenuItem.P_VendorsList:
					if (!CheckSecurityRights(Security.AccessRights.PUR_Vendor_View)) { break; }
					CtrlVendor ctrlVendor2 = (CtrlVendor)ChangeTabPage(tabAction, Page.P_Vendor, Action.View, ShowPanel.FullListing, null, null, "Vendor Listing", ctrlHelpArticles);
					if (ctrlVendor2 != null) {
						ctrlVendor2.RefreshWholeList(true);
						ctrlVendor2.NewRecord();
						ctrlVendor2.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlVendor2;
					}
					break;

				case SubmenuItem.I_NewProduct:
					if (!CheckSecurityRights(Security.AccessRights.INV_Product_View)) { break; }
					CtrlProduct ctrlProduct1 = (CtrlProduct)ChangeTabPage(tabAction, Page.I_Product, Action.New, ShowPanel.PartialListingWithDetails, null, null, "New Product", ctrlHelpArticles);
					if (ctrlProduct1 != null) {
						ctrlProduct1.RefreshWholeList(false);    // Make sure that the search and the list itself are sync
						ctrlProduct1.NewRecord();
						ctrlProduct1.Show(ShowPanel.PartialListingWithDetails);
						ctrlToReturn = ctrlProduct1;
					}
					break;

				case SubmenuItem.I_ProductsList:
					if (!CheckSecurityRights(Security.AccessRights.INV_Product_View)) { break; }
					CtrlProduct ctrlProduct2 = (CtrlProduct)ChangeTabPage(tabAction, Page.I_Product, Action.View, ShowPanel.FullListing, null, null, "Product Listing", ctrlHelpArticles);
					if (ctrlProduct2 != null) {
						ctrlProduct2.RefreshWholeList(true);
						ctrlProduct2.NewRecord();
						ctrlProduct2.Show(ShowPanel.FullListing);
						ctrlToReturn = ctrlProduct2;
					}
					break;

				case SubmenuItem.I_ProductCategories:
					if (!CheckSecurityRights(Security.AccessRights.INV_ProductCategory_View)) { break; }
					// Categories need the product category view right, not the product view
					// right.
					CtrlProductCategory ctrlProductCategory = (CtrlProductCategory)ChangeTabPage(tabAction, Page.I_ProductCategories, Action.View, null, null, null, "Product Categories", ctrlHelpArticles);
					// Categories open with no panel layout and no NewRecord; the control is
					// returned exactly as opened.
					if (ctrlProductCategory != null) {
						ctrlToReturn = ctrlProductCategory;
					}
					break;

				case SubmenuItem.I_ProductPricing:
					if (!CheckSecurityRights(Security.AccessRights.INV_Product_View)) { break; }
					// Price adjustment is gated by the product view right, not an edit right,
					// before its form opens.
					FmPriceAdjustment priceAdjustment = new FmPriceAdjustment();
					priceAdjustment.Show();
					break;

				case SubmenuItem.I_CurrentStock:
					if (!CheckSecurityRights(Security.AccessRights.INV_CurrentStock_View)) { break; }
					// The stock and history views get no panel layout and no NewRecord. They are
					// only refreshed with true and returned.
					CtrlCurrentStock ctrlCurrentStock1 = (CtrlCurrentStock)ChangeTabPage(tabAction, Page.I_CurrentStock, Action.View, null, null, null, "Current Stock", ctrlHelpArticles);
					if (ctrlCurrentStock1 != null) {
						ctrlCurrentStock1.RefreshWholeList(true);
						ctrlToReturn = ctrlCurrentStock1;
					}
					break;

				case SubmenuItem.I_MovementHistory:
					if (!CheckSecurityRights(Security.AccessRights.INV_History_View)) { break; }
					CtrlHistory ctrlHistory = (CtrlHistory)ChangeTabPage(tabAction, Page.I_MovementHistory, Action.View, null, null, null, "Movement History", ctrlHelpArticles);
					if (ctrlHistory != null) {
						ctrlHistory.RefreshWholeList(true);
						ctrlToReturn = ctrlHistory;
					}
					break;

				case SubmenuItem.I_AdjustStock:
					if (!CheckSecurityRights(Security.AccessRights.INV_AdjustStock_Edit)) { break; }
					// Adjust, transfer and reorder stock use edit rights rather than view rights,
					// and open standalone forms that are not returned.
					FmStockAdjustment stockAdjustment = new FmStockAdjustment();
					stockAdjustment.Show();
					break;

				case SubmenuItem.I_CountSheet:
					// Count sheets and work orders require the Standard edition, and that is
					// checked before the security right. Users on other editions therefore get the
					// unavailable-feature handling whatever their rights.
					if (CurrentSession.EditionCurrent != EnumEdition.Enums.Standard) {
						HandleFeatureUnavailable(); break; }
					if (!CheckSecurityRights(Security.AccessRights.INV_CountSheet_View)) { break; }
					CtrlCountSheet ctrlCountSheet = (CtrlCountSheet)ChangeTabPage(tabAction, Page.I_CountSheet, Action.New, ShowPanel.PartialListingWithDetails, null, null, "Count Sheet", ctrlHelpArticles);
					if (ctrlCountSheet != null) {
						ctrlCountSheet.RefreshWholeList(false);    // Make sure that the search and the list itself are sync
						ctrlCountSheet.NewRecord();
						ctrlCountSheet.Show(ShowPanel.PartialListingWithDetails);
						ctrlToReturn = ctrlCountSheet;
					}
					break;

				case SubmenuItem.I_TransferStock:
					if (!CheckSecurityRights(Security.AccessRights.INV_TransferStock_Edit)) { break; }
					FmStockTransfer stockTransfer = new FmStockTransfer();
					stockTransfer.Show();
					break;

				case SubmenuItem.I_ReorderStock:
					if (!CheckSecurityRights(Security.AccessRights.INV_ReorderStock_Edit)) { break; }
					FmReorderStock itemReorder = new FmReorderStock();
					itemReorder.Show();
					break;

				case SubmenuItem.I_WorkOrder:
					if (CurrentSession.EditionCurrent != EnumEdition.Enums.Standard) {
						HandleFeatureUnavailable(); break; }
					if (!CheckSecurityRights(Security.AccessRights.INV_WorkOrder_View)) { break; }
					CtrlWorkOrder ctrlWorkOrder = (CtrlWorkOrder)ChangeTabPage(tabAction, Page.I_WorkOrder, Action.New, ShowPanel.PartialListingWithDetails, null, null, "Work Order", ctrlHelpArticles);
					if (ctrlWorkOrder != null) {
						ctrlWorkOrder.RefreshWholeList(false);    // Make sure that the search and the list itself are sync
						ctrlWorkOrder.NewRecord();
						ctrlWorkOrder.Show(ShowPanel.PartialListingWithDetails);
						ctrlToReturn = ctrlWorkOrder;
					}
					break;

				case SubmenuItem.R_ReportsList:
					// The reports list has no rights check of its own; access is checked for each
					// report when it is opened in the case below.
					CtrlReports ctrlReports = (CtrlReports)ChangeTabPage(tabAction, Page.R_ReportsList, Action.View, null, null, null, "Reports Listing", ctrlHelpArticles);
					if (ctrlReports != null) {
						ctrlToReturn = ctrlReports;
					}
					break;

				case SubmenuItem.R_ReportBase:
				case SubmenuItem.R_RecentReport1:
				case SubmenuItem.R_RecentReport2:
				case SubmenuItem.R_RecentReport3:
				case SubmenuItem.R_RecentReport4:
				case SubmenuItem.R_RecentReport5:
					// Every report entry, including the five recent-report slots, expects param to
					// be a ReportParameter. The cast is direct, so any other type throws here.
					ReportParameter reportParam = (ReportParameter)param;

					SavedReportSettings savedReportSetting;
					IReportParam filterCriteria;
					// Loads the saved settings and filter criteria through out parameters.
					// savedReportSetting may come back null, which the cache update below allows
					// for.
					reportParam.LoadSavedReportSettings(out savedReportSetting, out filterCriteria);

					EnumReports.Enum reportType = reportParam.ReportType;

					// Access rights are checked before edition rights. A user lacking both gets
					// the insufficient-rights handling, not the unavailable-feature one.
					if (!EnumReports.HasAccessRights(reportType)) {
						HandleInsufficientAccessRights(); break; }
					if (!EnumReports.HasEditionRights(reportType)) {
						HandleFeatureUnavailable(); break; }

					// Passes the report type as an int together with the saved settings id, and
					// uses the type's display name as the tab caption.
					CtrlReportBase ctrlReportBase = (CtrlReportBase)ChangeTabPage(tabAction, Page.R_ReportBase, Action.View, ShowPanel.PartialListingWithDetails, (int) reportType, reportParam.SavedReportSettingsId, EnumReports.GetEnumDisplay(reportType), ctrlHelpArticles, reportParam);
					if (ctrlReportBase != null) {
						// The control is switched to its listing-and-details panel before
						// ViewReport runs with the loaded filter criteria.
						ctrlReportBase.Show(CtrlReportBase.ShowPanel.ListingAndDetails);


						ctrlReportBase.ViewReport(reportType, filterCriteria);
						
						
						ctrlToReturn = ctrlReportBase;

						// Records the report in the recent-reports cache, but only when the tab
						// opened. A saved setting supplies its own name and id; without one, the
						// display name is used and the id is null. Example: opening a report with
						// no saved settings stores its enum name, its display name, null and the
						// current time.
						UserMenuItemsReportsCache.Instance.SaveUserMenuItemsReports(new UserMenuItemsReports(reportType.ToString(),
							savedReportSetting == null ? EnumReports.GetEnumDisplay(reportType) : savedReportSetting.Name,
							savedReportSetting == null ? (int?)null : savedReportSetting.SavedReportSettingsId,
							new SmartDate(DateTime.Now)));
					}
					break;

				case SubmenuItem.ST_GeneralSettings:
					// General settings open if the user has any one of the company, backup or
					// customization-view rights. The dialog then starts on the Company page.
					if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SETG_Company_View) &&
						!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SETG_Backup_Edit) &&
						!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.SETG_Customization_View)) {
						HandleInsufficientAccessRights(); break; }
					// ChangePage runs before ShowDialog so the shared settings form opens on the
					// Company page. ShowDialog then blocks until the form closes, with Instance as
					// its owner.
					FmSetting.Instance.ChangePage(FmSetting.Pages.Company);
					FmSetting.Instance.ShowDialog(Instance);
					break;

				case SubmenuItem.ST_PrintSettings:
					if (!CheckSecurityRights(Security.AccessRights.SETG_Customization_View)) { break; }
					// Print settings need only the customization view right and always open on the
					// General page.
					FmPrintSettings2.Instance.ChangePage(FmPrintSettings2.Pages.General);
					FmPrintSettings2.Instance.ShowDialog(Instance);
					break;

				case SubmenuItem.ST_PersonalSettings:
					// Errors from the preferences dialog go to the standard handler, so they do
					// not escape and skip the cleanup after the switch.
					try {
						DlgPersonalPreferences.Instance.ShowPersonalPreferences(ParentForm);
					} catch (Exception ex) {
						StandardExceptionHandler.PublicInstance.HandleException(ex);
					}
					break;

				case SubmenuItem.ST_MultiUser:
					// Multi-user, connection, edition and sample-data switches make no rights
					// check here and return null.
					ActionSwitchToMultiUser();
					break;

				case SubmenuItem.ST_ConnectionSettings:
					ActionConnectionSettings();
					break;

				case SubmenuItem.ST_SampleData:
				case SubmenuItem.H_SampleData:
				case SubmenuItem.H_KnowledgeBase:
				case SubmenuItem.H_ViewArticle:
				case SubmenuItem.H_OnlineForum:
					// These five entries share one case. Only the knowledge base and article
					// entries open a tab, the forum entry launches a URL, and both sample-data
					// entries reach the final else.
					if (action == SubmenuItem.H_KnowledgeBase || action == SubmenuItem.H_ViewArticle) {
						CtrlHelpScreen.CtrlHelpScreenParam currParam;
						// A positive int or an EnumHelpArticles value becomes an article id, and a
						// non-empty string becomes filter criteria. Anything else, such as null,
						// 0, -5 or an empty string, gives a null parameter. Example: 210013 opens
						// that article, while -5 opens the knowledge base with no parameter.
						if ((param is int && (int) param > 0) || param is EnumHelpArticles) {
							currParam = new CtrlHelpScreen.CtrlHelpScreenParam((int) param);
						} else if (param is string && !string.IsNullOrEmpty((string) param)) {
							currParam = new CtrlHelpScreen.CtrlHelpScreenParam((string) param);
						} else {
							currParam = null;
						}

						// The knowledge base tab receives currParam, which may be null, as its
						// extra argument.
						CtrlHelpScreen ctrlHelpScreen = (CtrlHelpScreen)ChangeTabPage(tabAction, Page.H_KnowledgeBase, Action.View, null, null, null, "Knowledge Base", ctrlHelpArticles, currParam);
						if (ctrlHelpScreen != null) {
							ctrlToReturn = ctrlHelpScreen;
						}
					} else if (action == SubmenuItem.H_OnlineForum) {
						try {
							// Process.Start hands the URL to the shell. Any failure is swallowed,
							// so the action then does nothing visible.
							Process.Start(UIConstants.OnlineForumURL);
						} catch (Exception) {
							//Nothing for now
						}
					} else {
						ActionSwitchToSampleOrRealData();
					}
					break;

				case SubmenuItem.ST_UpgradeEdition:
					ActionUpgradeToStandardEdition();
					break;

				case SubmenuItem.ST_DowngradeToFree:
					ActionDowngradeToFreeEdition();
					break;

				case SubmenuItem.ST_AboutinFlow:
					try {
						// The about form is disposed by the using block once its modal dialog
						// closes. Errors go to the standard handler.
						using (AboutForm aboutForm = new AboutForm()) {
							aboutForm.ShowDialog(this);
						}
					} catch (Exception ex) {
						StandardExceptionHandler.PublicInstance.HandleException(ex);
					}
					break;

				case SubmenuItem.O_ChangeConnection:
					// This entry runs the same helper as the connection settings entry.
					ActionConnectionSettings();
					break;

				case SubmenuItem.O_GoToWebURL:
					try {
						// A null param falls back to the website URL. Any other value is used
						// through ToString, so a string or any object whose ToString gives a URL
						// works.
						if (param == null) param = UIConstants.WebsiteURL;
						
						Process.Start(param.ToString());
						// Usage is recorded only after Process.Start returns. If it throws,
						// nothing is tracked and the exception is ignored.
						UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_Other, UsageTracker.Action.View, "Go to Web URL: " + param.ToString());
					} catch (Exception) {

					}
					break;

				case SubmenuItem.O_StartupQuestionnaire:
					// The startup wizard opens with no rights or edition check and is not
					// returned.
					FmStartupWizard startupWizard = new FmStartupWizard();
					startupWizard.Show();
					break;

				case SubmenuItem.H_inFlowWebsite:
					try {
						Process.Start(UIConstants.WebsiteURL);
					} catch (Exception) {
						//Nothing for now
					}
					break;

				case SubmenuItem.O_GoToOnlineForum:
					try {
						// Unlike H_OnlineForum, this entry also logs the visit to the usage
						// tracker.
						Process.Start(UIConstants.OnlineForumURL);
						UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.Other, UsageTracker.Entity.Other_Other, UsageTracker.Action.View, "Go to Web URL: " + UIConstants.OnlineForumURL);
					} catch (Exception) {

					}
					break;

				default:
					// Unhandled actions do nothing, but they still reach the cleanup and return
					// null.
					break;
			}

			// The main panel is made visible after every action, whatever a case did to it.
			if (!ctrlMainPanel.Visible) ctrlMainPanel.Visible = true;
			tabHideMainPanel = false;

			// ResumeLayout(false) re-enables layout without forcing an immediate layout pass. The
			// cursor is restored afterwards, just before the result is returned.
			ResumeLayout(false);
			Cursor.Current = Cursors.Default;
			return ctrlToReturn;
		}
	}
}
