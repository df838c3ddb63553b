/*
 * Builds and switches the full-panel pages of the root window and runs the Reports and Sales entry
 * actions that open them. InitPages fills per-module lookup tables (colours, buttons, four button
 * images, sidebars), maps each page to its module, and creates the page controls. ChangeToPage is
 * the central path: it asks the current page whether it may be left, shows the new page, hides the
 * old one, and restyles the module bar when the module changes. The Sales actions check an access
 * right, switch to the sales order or customer page, and then set up a filter, a new record and a
 * tab. The mouse handlers keep the module button images in step with the active page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;
#pragma warning disable 436
using Renrenex.Rapid.Base;
using Renrenex.Rapid.Module;
using Security;
#pragma warning restore 436

namespace Renrenex.Rapid.Base
{
	public partial class FmRootWindow : Form, IInitializeClass, IFormWithStatusBar, ISecuredControl, IControlByEdition, IControlByOptions
	{
		#region Actions
		/// <summary>
		/// Switches to the Reports page between the before and after page-change hooks, without
		/// choosing a tab.
		/// </summary>
		public void ActionReportsHomepage() {
			BeforeChangePageAction();
            ChangeToPage(Pages.Reports);
			AfterChangePageAction();
		}

		//REPORTS
		public void ActionReportsHomepage(CtrlReports.Tabs tab) {
			// The try/finally makes AfterChangePageAction run even when the page cannot be reached
			// (ctrl is null and the method returns) or ChangeTab throws.
			try {
				BeforeChangePageAction();
                // The cast gives null when navigation was refused, because ChangeToPage then
                // returns the page that stayed current.
                CtrlReports ctrl = ChangeToPage(Pages.Reports) as CtrlReports;
				if (ctrl == null) { return; }
				ctrl.ChangeTab(tab);
			}
			finally {
				AfterChangePageAction();
			}
		}
		
		#endregion Actions

		#region Pages & Modules


		/// <summary>
		/// Returns the same dictionary instance that ChangeToModule reads, so changes made through
		/// it change the colours used on later module switches. It is null until InitPages has run.
		/// </summary>
		public Dictionary<Modules, Color> ModuleBkgdColor {
			get {
				return this.moduleBkgdColor;
			}
		}


		/// <summary>
		/// Must run before any page change: every table used by ChangeToPage, ChangeToModule and
		/// the mouse handlers is created here. The repeated MoveLoginFormLoadingProgress calls are
		/// spread between the steps.
		/// </summary>
		void InitPages() {
			log.Info("Initializing Root Window pages ...");

			// The main panel is emptied because each page control is added to it again as it is
			// created.
			ctrlMainPanel.Controls.Clear();
			// currentPage starts as Reports, so the Reports control must exist before the first
			// ChangeToPage call below, which reads pagesControls[currentPage].
			currentPage = Pages.Reports;
			moduleBkgdColor = new Dictionary<Modules, Color>();
			moduleBttn = new Dictionary<Modules, PictureBox>();
			moduleBttnInactive = new Dictionary<Modules, Image>();
			moduleBttnMouseOver = new Dictionary<Modules, Image>();
			moduleBttnMouseDown = new Dictionary<Modules, Image>();
			moduleBttnActive = new Dictionary<Modules, Image>();
			moduleSidebar = new Dictionary<Modules, Control>();
			pageModuleMapping = new Dictionary<Pages, Modules>();
			pagesControls = new Dictionary<Pages, Control>();


			MoveLoginFormLoadingProgress();

			moduleBkgdColor.Add(Modules.Home, Color.FromArgb(134, 192, 224));
			moduleBkgdColor.Add(Modules.Sales, Color.FromArgb(63, 147, 53));
			moduleBkgdColor.Add(Modules.Purchase, Color.FromArgb(255, 137, 1));
			moduleBkgdColor.Add(Modules.Inventory, Color.FromArgb(0, 82, 142));
			moduleBkgdColor.Add(Modules.Reports, Color.FromArgb(59, 39, 110));

			moduleBttn.Add(Modules.Home, ctrlMainBttnHome);
			moduleBttn.Add(Modules.Sales, ctrlMainBttnSales);
			moduleBttn.Add(Modules.Purchase, ctrlMainBttnPurchase);
			moduleBttn.Add(Modules.Inventory, ctrlMainBttnInventory);
			moduleBttn.Add(Modules.Reports, ctrlMainBttnReports);

			// The image list holds four images per module in a fixed order: inactive, mouse-over,
			// mouse-down, active. Module n in the order Home, Sales, Purchase, Inventory, Reports
			// starts at index 4n. For example, Purchase (n = 2) uses 8, 9, 10 and 11, as the four
			// blocks below show.
			moduleBttnInactive.Add(Modules.Home, this.imageList1.Images[0]);
			moduleBttnInactive.Add(Modules.Sales, this.imageList1.Images[4]);
			moduleBttnInactive.Add(Modules.Purchase, this.imageList1.Images[8]);
			moduleBttnInactive.Add(Modules.Inventory, this.imageList1.Images[12]);
			moduleBttnInactive.Add(Modules.Reports, this.imageList1.Images[16]);

			moduleBttnMouseOver.Add(Modules.Home, this.imageList1.Images[1]);
			moduleBttnMouseOver.Add(Modules.Sales, this.imageList1.Images[5]);
			moduleBttnMouseOver.Add(Modules.Purchase, this.imageList1.Images[9]);
			moduleBttnMouseOver.Add(Modules.Inventory, this.imageList1.Images[13]);
			moduleBttnMouseOver.Add(Modules.Reports, this.imageList1.Images[17]);

			moduleBttnMouseDown.Add(Modules.Home, this.imageList1.Images[2]);
			moduleBttnMouseDown.Add(Modules.Sales, this.imageList1.Images[6]);
			moduleBttnMouseDown.Add(Modules.Purchase, this.imageList1.Images[10]);
			moduleBttnMouseDown.Add(Modules.Inventory, this.imageList1.Images[14]);
			moduleBttnMouseDown.Add(Modules.Reports, this.imageList1.Images[18]);

			moduleBttnActive.Add(Modules.Home, this.imageList1.Images[3]);
			moduleBttnActive.Add(Modules.Sales, this.imageList1.Images[7]);
			moduleBttnActive.Add(Modules.Purchase, this.imageList1.Images[11]);
			moduleBttnActive.Add(Modules.Inventory, this.imageList1.Images[15]);
			moduleBttnActive.Add(Modules.Reports, this.imageList1.Images[19]);

			// Each button starts with its inactive image. The active image is set only by
			// ChangeToModule during the page cycle further down.
			ctrlMainBttnHome.Image = moduleBttnInactive[Modules.Home];
			ctrlMainBttnSales.Image = moduleBttnInactive[Modules.Sales];
			ctrlMainBttnPurchase.Image = moduleBttnInactive[Modules.Purchase];
			ctrlMainBttnInventory.Image = moduleBttnInactive[Modules.Inventory];
			ctrlMainBttnReports.Image = moduleBttnInactive[Modules.Reports];

			moduleSidebar.Add(Modules.Home, ctrlHomeModuleMainbar);
			moduleSidebar.Add(Modules.Sales, ctrlSalesModuleMainbar);
			moduleSidebar.Add(Modules.Purchase, ctrlPurchaseModuleMainbar);
			moduleSidebar.Add(Modules.Inventory, ctrlInventoryModuleMainbar);
			moduleSidebar.Add(Modules.Reports, ctrlReportsModuleMainbar);

			// Every sidebar starts hidden, and ChangeToModule makes only the current module's
			// sidebar visible.
			ctrlHomeModuleMainbar.Visible = false;
			ctrlSalesModuleMainbar.Visible = false;
			ctrlPurchaseModuleMainbar.Visible = false;
			ctrlInventoryModuleMainbar.Visible = false;
			ctrlReportsModuleMainbar.Visible = false;

			// Every page that ChangeToPage or the mouse handlers may reach needs an entry here;
			// otherwise the lookups throw KeyNotFoundException. Several pages share a module. For
			// example, SalesOrder and Customer both map to Sales, so moving between them does not
			// restyle the module bar.
			pageModuleMapping.Add(Pages.Home, Modules.Home);
			pageModuleMapping.Add(Pages.Sales, Modules.Sales);
			pageModuleMapping.Add(Pages.SalesOrder, Modules.Sales);
			pageModuleMapping.Add(Pages.Customer, Modules.Sales);
			pageModuleMapping.Add(Pages.Purchase, Modules.Purchase);
			pageModuleMapping.Add(Pages.PurchaseOrder, Modules.Purchase);
			pageModuleMapping.Add(Pages.Vendor, Modules.Purchase);
			pageModuleMapping.Add(Pages.Inventory, Modules.Inventory);
			pageModuleMapping.Add(Pages.Item, Modules.Inventory);
			pageModuleMapping.Add(Pages.CurrentStock, Modules.Inventory);
			pageModuleMapping.Add(Pages.History, Modules.Inventory);
			pageModuleMapping.Add(Pages.CountSheet, Modules.Inventory);
			pageModuleMapping.Add(Pages.ItemCategory, Modules.Inventory);
			pageModuleMapping.Add(Pages.Reports, Modules.Reports);
			pageModuleMapping.Add(Pages.ReportBase, Modules.Reports);

            MoveLoginFormLoadingProgress();
			// Only these eight pages are created up front. Customer, Vendor, CurrentStock,
			// History, CountSheet, ItemCategory and ReportBase are created on first request by
			// GetPage, GetCurrentPage or ChangeToPage.
			this.InitPages(Pages.Home, true);
			this.InitPages(Pages.Sales, true);
            MoveLoginFormLoadingProgress();
			this.InitPages(Pages.Purchase, true);
			this.InitPages(Pages.Inventory, true);
            MoveLoginFormLoadingProgress();
            this.InitPages(Pages.Reports, true);
			this.InitPages(Pages.Item, true);
            MoveLoginFormLoadingProgress();
            this.InitPages(Pages.SalesOrder, true);
            this.InitPages(Pages.PurchaseOrder, true);

            MoveLoginFormLoadingProgress();
            // Starting from Reports, this cycle switches module on every step: Reports to Sales,
            // Sales to Purchase, Purchase to Inventory, Inventory to Reports, and Reports to Home.
            // Each sidebar is shown once and hidden again. The window ends on Home, with the Home
            // sidebar visible, the Home button active and the Home colour on both panels.
            this.ChangeToPage(Pages.Sales);
			this.ChangeToPage(Pages.Purchase);
			this.ChangeToPage(Pages.Inventory);
			this.ChangeToPage(Pages.Reports);
			this.ChangeToPage(Pages.Home);
            MoveLoginFormLoadingProgress();

			log.Info("Finished initializing Root Window pages.");
		}

		/// <summary>
		/// Creates the control for one page and registers it. Dictionary.Add throws if the page
		/// already exists, which is why every caller first checks ContainsKey. A page with no case
		/// here adds nothing, and the lookup that follows in the caller then throws.
		/// </summary>
		void InitPages(FmRootWindow.Pages p, bool initPageVisibility) {
			switch (p) {
				case Pages.Home:
					pagesControls.Add(Pages.Home, PrepareMainControl(new CtrlHome(), initPageVisibility));
					break;
				case Pages.Sales:
					pagesControls.Add(Pages.Sales, PrepareMainControl(new CtrlSales(), initPageVisibility));
					break;
				case Pages.SalesOrder:
					pagesControls.Add(Pages.SalesOrder, PrepareMainControl(new CtrlSalesOrder(), initPageVisibility));
					break;
				case Pages.Customer:
					pagesControls.Add(Pages.Customer, PrepareMainControl(new CtrlCustomer(), initPageVisibility));
					break;
				case Pages.Purchase:
					pagesControls.Add(Pages.Purchase, PrepareMainControl(new CtrlPurchase(), initPageVisibility));
					break;
				case Pages.PurchaseOrder:
					pagesControls.Add(Pages.PurchaseOrder, PrepareMainControl(new CtrlPurchaseOrder(), initPageVisibility));
					break;
				case Pages.Vendor:
					pagesControls.Add(Pages.Vendor, PrepareMainControl(new CtrlVendor(), initPageVisibility));
					break;
				case Pages.Inventory:
					pagesControls.Add(Pages.Inventory, PrepareMainControl(new CtrlInventory(), initPageVisibility));
					break;
				case Pages.Item:
					pagesControls.Add(Pages.Item, PrepareMainControl(new CtrlProduct(), initPageVisibility));
					break;
				case Pages.CurrentStock:
					pagesControls.Add(Pages.CurrentStock, PrepareMainControl(new CtrlCurrentStock(), initPageVisibility));
					break;
				case Pages.History:
					pagesControls.Add(Pages.History, PrepareMainControl(new CtrlHistory(), initPageVisibility));
					break;
				case Pages.CountSheet:
					pagesControls.Add(Pages.CountSheet, PrepareMainControl(new CtrlCountSheet(), initPageVisibility));
					break;
				case Pages.ItemCategory:
					pagesControls.Add(Pages.ItemCategory, PrepareMainControl(new CtrlProductCategory(), initPageVisibility));
					break;
				case Pages.Reports:
					pagesControls.Add(Pages.Reports, PrepareMainControl(new CtrlReports(), initPageVisibility));
					break;
				case Pages.ReportBase:
					pagesControls.Add(Pages.ReportBase, PrepareMainControl(new CtrlReportBase(), initPageVisibility));
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Docks the control to fill the main panel and adds it there. Pages stack in the same
		/// panel, and only the Visible flag decides which one shows.
		/// </summary>
		Control PrepareMainControl(Control c, bool initPageVisibility) {
			c.Dock = DockStyle.Fill;
			ctrlMainPanel.Controls.Add(c);

			// When requested, layout is resumed so the new control can be shown and refreshed
			// once, then it is hidden and layout is suspended again. The control ends hidden
			// either way.
			if (initPageVisibility) {
				this.ResumeLayout();
				c.Visible = true;
				c.Refresh();
				c.Visible = false;
				this.SuspendLayout();
			}
			return c;
		}


		/// <summary>
		/// Creates the current page on demand, with a first render, if it is not registered yet.
		/// </summary>
		public Control GetCurrentPage() {
			if (!pagesControls.ContainsKey(currentPage)) { InitPages(currentPage, true); }
			return pagesControls[currentPage];
		}

		/// <summary>
		/// Same lazy creation as GetCurrentPage, for any page.
		/// </summary>
		public Control GetPage(FmRootWindow.Pages p) {
			if (!pagesControls.ContainsKey(p)) { InitPages(p, true); }
			return pagesControls[p];
		}

		/// <summary>
		/// Default overload: it suspends layout and shows the wait cursor for the switch.
		/// </summary>
		public Control ChangeToPage(Pages p) {
			return this.ChangeToPage(p, true);
		}


		/// <summary>
		/// Returns the control that is current after the call. That is the requested page on
		/// success or when it was already current, and the old page when that page refuses to be
		/// left. When suspendResumeLayout is false, the cursor and layout are left untouched, which
		/// is what the Sales actions rely on.
		/// </summary>
		public Control ChangeToPage(Pages p, bool suspendResumeLayout) {
			if (suspendResumeLayout) {
				Cursor.Current = Cursors.WaitCursor;
				this.SuspendLayout();
			}

			// Asking for the page that is already current skips everything except the layout and
			// cursor handling and returns that page.
			if (currentPage != p) {
				BaseCtrlForm.EndEditToDatabinding(this);

				// A page implementing IAllowNavigateAway can cancel the switch. This lookup
				// indexes pagesControls[currentPage] directly, so the current page must already be
				// registered at this point.
				if (pagesControls[currentPage] is IAllowNavigateAway && !((IAllowNavigateAway)pagesControls[currentPage]).AllowNavigateAway()) {
                    #region Cancel Navigate Away
                    // Layout and cursor are restored on this early exit, just as on the normal
                    // path, so a cancelled switch does not leave layout suspended.
                    if (suspendResumeLayout) {
						this.ResumeLayout();
						Cursor.Current = Cursors.Default;
					}

					return pagesControls[currentPage];
					#endregion
				}

				// Clears the status bar text and hides the progress label, so messages from the
				// old page do not carry over.
				ctrlStatusLabel.Text = "  ";
                ctrlProgressBarLabel.Visible = false;

				// Pages created here skip the first render, because the toggle below makes the new
				// page visible straight away.
				if (!pagesControls.ContainsKey(currentPage)) { InitPages(currentPage, false); }
				if (!pagesControls.ContainsKey(p)) { InitPages(p, false); }

				#region Toggle
				// The new page is shown before the old one is hidden. The module bar is restyled
				// only when the two pages map to different modules; for example, SalesOrder to
				// Vendor moves from Sales to Purchase.
				pagesControls[p].Visible = true;
				if (pageModuleMapping[p] != pageModuleMapping[currentPage]) { ChangeToModule(pageModuleMapping[currentPage], pageModuleMapping[p]); }
				pagesControls[currentPage].Visible = false;
				#endregion

                BaseCtrlForm.EndEditToDatabinding(this);
				// currentPage changes only after the swap, so ChangeToModule and the hide step
				// above still see the old page.
				currentPage = p;
			}

			if (suspendResumeLayout) {
				this.ResumeLayout();
				Cursor.Current = Cursors.Default;
			}

			return pagesControls[p];
		}

		/// <summary>
		/// Shows the new module's sidebar, hides the old one, sets the old button to inactive and
		/// the new one to active, and paints both panels in the new module's colour. If oldMod
		/// equals newMod, the sidebar ends hidden and the button ends active, which is why
		/// ChangeToPage calls this only when the modules differ.
		/// </summary>
		void ChangeToModule(FmRootWindow.Modules oldMod, FmRootWindow.Modules newMod) {
			moduleSidebar[newMod].Visible = true;
			moduleSidebar[oldMod].Visible = false;

			moduleBttn[oldMod].Image = moduleBttnInactive[oldMod];
			moduleBttn[newMod].Image = moduleBttnActive[newMod];

			ctrlSidebarMainPanel.BackColor = moduleBkgdColor[newMod];
			ctrlMainPanel.BackColor = moduleBkgdColor[newMod];
		}


		/// <summary>
		/// Hover does nothing on the active module's button, so its active image stays. Otherwise
		/// the button hovered before is reset first, then this one gets the mouse-over image and is
		/// remembered in currentMouseOverModule.
		/// </summary>
		void MouseEnterModuleBttn(FmRootWindow.Modules mod) {
			if (mod != pageModuleMapping[currentPage]) {
				MouseLeaveModuleBttn(currentMouseOverModule);
				moduleBttn[mod].Image = moduleBttnMouseOver[mod];
				currentMouseOverModule = mod;
			}
		}


		/// <summary>
		/// A null module (nothing hovered yet) is ignored. The active module's button is never
		/// reset, so it keeps its active image.
		/// </summary>
		void MouseLeaveModuleBttn(FmRootWindow.Modules? mod) {
			if (mod.HasValue && (mod.Value != pageModuleMapping[currentPage] || mod == null)) {
				moduleBttn[mod.Value].Image = moduleBttnInactive[mod.Value];
			}
		}


		/// <summary>
		/// The pressed image is skipped for the active module's button, just as the hover image is.
		/// </summary>
		void MouseDownModuleBttn(FmRootWindow.Modules mod) {
			if (mod != pageModuleMapping[currentPage]) {
				moduleBttn[mod].Image = moduleBttnMouseDown[mod];
			}
		}


		void MouseUpModuleBttn(FmRootWindow.Modules mod) {
            Instance.Activate();    //To prevent focus loss

			// Each module button opens that module's homepage action. Those actions go through
			// ChangeToPage, which updates the button images by way of ChangeToModule.
			switch (mod) {
				case Modules.Home:
					this.ActionHomeHomepage();
					break;
				case Modules.Sales:
					this.ActionSalesHomepage();
					break;
				case Modules.Purchase:
					this.ActionPurchaseHomepage();
					break;
				case Modules.Inventory:
					this.ActionInventoryHomepage();
					break;
				case Modules.Reports:
					this.ActionReportsHomepage();
					break;
				default:
					break;
			}
		}


		#endregion Pages


		#region Sales Module

		/// <summary>
		/// These click handlers pass straight to the public Action methods, so menu clicks and code
		/// calls share the same access check and page setup.
		/// </summary>
		private void ctrlNewSalesQuote_Click(object sender, EventArgs e) {
			this.ActionSalesNewSalesQuote();
		}

		private void ctrlNewSalesOrder_Click(object sender, EventArgs e) {
			this.ActionSalesNewSalesOrder();
		}

		private void ctrlProcessOrders_Click(object sender, EventArgs e) {
			this.ActionSalesProcessOrders();
		}

		private void ctrlInvoiceOrders_Click(object sender, EventArgs e) {
			this.ActionSalesInvoiceOrders();
		}

		private void ctrlNewInvoiceWOOrder_Click(object sender, EventArgs e) {
			this.ActionSalesNewInvoiceWOOrder();
		}


		private void ctrlNewCustomer_Click(object sender, EventArgs e) {
			this.ActionSalesNewCustomer();
		}

		private void ctrlViewLabelSalesOrder_Click(object sender, EventArgs e) {
			this.ActionSalesViewSalesOrder();
		}

		private void ctrlViewLabelCustomer_Click(object sender, EventArgs e) {
			this.ActionSalesViewCustomers();
		}


		/// <summary>
		/// All Sales actions share one pattern. The access right is checked before anything else,
		/// so a user who is denied gets a status bar warning and the page does not change. The page
		/// switch runs between the before and after hooks. The usage record after the finally is
		/// written only when neither early return was taken.
		/// </summary>
		public void ActionSalesNewSalesQuote() {
			if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.FuncSales_NewSalesOrder)) {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Warning, "Sorry, your system administrator needs to grant you the security access rights for this action.");
				return;
			}
			try {
				BeforeChangePageAction();
				// Passing false keeps ChangeToPage from touching layout or the cursor here. If
				// navigation is refused, the cast gives null and the method returns, but the
				// finally still runs AfterChangePageAction.
				CtrlSalesOrder ctrl = ChangeToPage(Pages.SalesOrder, false) as CtrlSalesOrder;
				if (ctrl == null) { return; }

                //Filter
                DlgSearchSalesOrder_SearchCriteria c = new DlgSearchSalesOrder_SearchCriteria();
                // The list is filtered to quotes only, and a new record of type Quote is started
                // next to that list.
                c.OrderStatus = new List<Int32>() { (Int32)EnumSalesOrderStatus.Enums.Quote };
                ctrl.ApplyAdvancedSearchFilter(c);

                ctrl.NewRecord(EnumSalesOrderType.Enums.Quote);
				ctrl.Show(ShowPanel.ListingAndDetails);
			}
			finally {
				AfterChangePageAction();
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.SalesModule, UsageTracker.Entity.SalesQuote, UsageTracker.Action.Open);
		}

		public void ActionSalesNewSalesOrder() {
			if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.FuncSales_NewSalesOrder)) {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Warning, "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
			}
			try {
				BeforeChangePageAction();
                CtrlSalesOrder ctrl = ChangeToPage(Pages.SalesOrder, false) as CtrlSalesOrder;
				if (ctrl == null) { return; }

                //Filter
                DlgSearchSalesOrder_SearchCriteria c = new DlgSearchSalesOrder_SearchCriteria();
                // The listing shows Confirmed and OnHold orders, a new Order record is opened, and
                // the Order tab is selected.
                c.OrderStatus = new List<Int32>() { (Int32)EnumSalesOrderStatus.Enums.Confirmed, (Int32)EnumSalesOrderStatus.Enums.OnHold };
                ctrl.ApplyAdvancedSearchFilter(c);

                ctrl.NewRecord(EnumSalesOrderType.Enums.Order);
				ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlSalesOrder.Tabs.Order);
			}
			finally {
				AfterChangePageAction();
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.SalesModule, UsageTracker.Entity.SalesQuote, UsageTracker.Action.Open);
		}

		public void ActionSalesProcessOrders() {
			if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.FuncSales_NewSalesOrder)) {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Warning, "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
			}
			try {
				BeforeChangePageAction();
				CtrlSalesOrder ctrl = ChangeToPage(Pages.SalesOrder, false) as CtrlSalesOrder;
				if (ctrl == null) { return; }

                //Filter
                DlgSearchSalesOrder_SearchCriteria c = new DlgSearchSalesOrder_SearchCriteria();
                // Same filter and new Order record as ActionSalesNewSalesOrder. The only
                // difference is that the Pick tab is selected.
                c.OrderStatus = new List<Int32>() { (Int32)EnumSalesOrderStatus.Enums.Confirmed, (Int32)EnumSalesOrderStatus.Enums.OnHold };
                ctrl.ApplyAdvancedSearchFilter(c);

                ctrl.NewRecord(EnumSalesOrderType.Enums.Order);
				ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlSalesOrder.Tabs.Pick);
			}
			finally {
				AfterChangePageAction();
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.SalesModule, UsageTracker.Entity.SalesQuote, UsageTracker.Action.Open);
		}

		public void ActionSalesInvoiceOrders() {
			if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.FuncSales_NewSalesOrder)) {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Warning, "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
			}
			try {
				BeforeChangePageAction();
				ChangeToPage(Pages.SalesOrder, false);
				// Reads the control through currentPage instead of the return value. The result is
				// the same: after a refused switch currentPage still names the old page, and the
				// cast gives null unless that page is already SalesOrder.
				CtrlSalesOrder ctrl = pagesControls[currentPage] as CtrlSalesOrder;
				if (ctrl == null) { return; }

                //Filter
                DlgSearchSalesOrder_SearchCriteria c = new DlgSearchSalesOrder_SearchCriteria();
                // Lists PartialCompleted and Completed orders, opens a new Order record and
                // selects the Invoice tab.
                c.OrderStatus = new List<Int32>() { (Int32)EnumSalesOrderStatus.Enums.PartialCompleted, (Int32)EnumSalesOrderStatus.Enums.Completed };
                ctrl.ApplyAdvancedSearchFilter(c);

                ctrl.NewRecord(EnumSalesOrderType.Enums.Order);
				ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlSalesOrder.Tabs.Invoice);
			}
			finally {
				AfterChangePageAction();
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.SalesModule, UsageTracker.Entity.SalesQuote, UsageTracker.Action.Open);
		}

		public void ActionSalesNewInvoiceWOOrder() {
			if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.FuncSales_NewSalesOrder)) {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Warning, "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
			}
			try {
				BeforeChangePageAction();
				CtrlSalesOrder ctrl = ChangeToPage(Pages.SalesOrder, false) as CtrlSalesOrder;
				if (ctrl == null) { return; }

                //Filter
                DlgSearchSalesOrder_SearchCriteria c = new DlgSearchSalesOrder_SearchCriteria();
                // Lists Completed and PendingReturn orders, but the new record is of type
                // StandAloneInvoice rather than Order. The Invoice tab is then selected.
                c.OrderStatus = new List<Int32>() { (Int32)EnumSalesOrderStatus.Enums.Completed, (Int32)EnumSalesOrderStatus.Enums.PendingReturn };
                ctrl.ApplyAdvancedSearchFilter(c);

                ctrl.NewRecord(EnumSalesOrderType.Enums.StandAloneInvoice);
				ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlSalesOrder.Tabs.Invoice);
			}
			finally {
				AfterChangePageAction();
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.SalesModule, UsageTracker.Entity.SalesQuote, UsageTracker.Action.Open);
		}

        public void ActionSalesReturnPaidOrder() {
			if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.FuncSales_NewSalesOrder)) {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Warning, "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
			}
			try {
				BeforeChangePageAction();
				CtrlSalesOrder ctrl = ChangeToPage(Pages.SalesOrder, false) as CtrlSalesOrder;
				if (ctrl == null) { return; }

                //Filter
                DlgSearchSalesOrder_SearchCriteria c = new DlgSearchSalesOrder_SearchCriteria();
                // Lists only PendingReturn orders and opens the Return tab on a new Order record.
                c.OrderStatus = new List<Int32>() { (Int32)EnumSalesOrderStatus.Enums.PendingReturn };
                ctrl.ApplyAdvancedSearchFilter(c);

                ctrl.NewRecord(EnumSalesOrderType.Enums.Order);
				ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlSalesOrder.Tabs.Return);
			}
			finally {
				AfterChangePageAction();
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.SalesModule, UsageTracker.Entity.SalesQuote, UsageTracker.Action.Open);
		}

		public void ActionSalesRestockReturnedOrders() {
			if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.FuncSales_NewSalesOrder)) {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Warning, "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
			}
			try {
				BeforeChangePageAction();
                CtrlSalesOrder ctrl = ChangeToPage(Pages.SalesOrder, false) as CtrlSalesOrder;
				if (ctrl == null) { return; }

                //Filter
                DlgSearchSalesOrder_SearchCriteria c = new DlgSearchSalesOrder_SearchCriteria();
                // Same PendingReturn filter and new Order record as ActionSalesReturnPaidOrder,
                // but the Restock tab is selected.
                c.OrderStatus = new List<Int32>() { (Int32)EnumSalesOrderStatus.Enums.PendingReturn };
                ctrl.ApplyAdvancedSearchFilter(c);

                ctrl.NewRecord(EnumSalesOrderType.Enums.Order);
				ctrl.Show(ShowPanel.ListingAndDetails);
                ctrl.ShowTab(CtrlSalesOrder.Tabs.Restock);
			}
			finally {
				AfterChangePageAction();
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.SalesModule, UsageTracker.Entity.SalesQuote, UsageTracker.Action.Open);
		}


        public void ActionSalesNewCustomer() {
			// This action alone checks FuncSales_ViewNewCustomer. Every other Sales action here
			// checks FuncSales_NewSalesOrder.
			if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.FuncSales_ViewNewCustomer)) {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Warning, "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
			}
			try {
				BeforeChangePageAction();
				CtrlCustomer ctrl = ChangeToPage(Pages.Customer, false) as CtrlCustomer;
				if (ctrl == null) { return; }

                // Unlike the order actions, no filter or tab is set: the customer page only starts
                // a new record and shows both panels.
                ctrl.NewRecord();
				ctrl.Show(ShowPanel.ListingAndDetails);
			}
			finally {
				AfterChangePageAction();
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.SalesModule, UsageTracker.Entity.Customer, UsageTracker.Action.Open);
		}


        public void ActionSalesViewSalesOrder() {
			if (!CurrentSession.AppPrincipal.HasAccess(Security.AccessRights.FuncSales_NewSalesOrder)) {
                ShowStatusbarText(EnumStatusBarStatusType.StatusType.Warning, "Sorry, your system administrator needs to grant you the security access rights for this action.");
                return;
			}
			try {
				BeforeChangePageAction();
				// Only switches to the sales order page. No filter, new record or tab is applied,
				// so the page keeps whatever state it had before.
				CtrlSalesOrder ctrl = ChangeToPage(Pages.SalesOrder, false) as CtrlSalesOrder;
				if (ctrl == null) { return; }
			}
			finally {
				AfterChangePageAction();
			}
			UsageTracker.Instance.QueueUpPerformedAction(UsageTracker.Module.SalesModule, UsageTracker.Entity.SalesQuote, UsageTracker.Action.Open);
		}
        #endregion
    }
}
