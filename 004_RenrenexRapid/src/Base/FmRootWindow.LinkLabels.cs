namespace Renrenex.Rapid.Base
{
	public partial class FmRootWindow : System.Windows.Forms.Form, Renrenex.Rapid.Base.IInitializeClass, Renrenex.Rapid.Base.IFormWithStatusBar
		, Renrenex.Rapid.Base.ISecuredControl, Renrenex.Rapid.Base.IControlByEdition, Renrenex.Rapid.Base.IControlByOptions
		
	{
		#region Windows Form Designer generated code
		
		#region Private Methods
		
		//
		// Method: InitializeComponent
		//
		/// <summary>This method is required for Windows Forms designer support. Do not change the contents of this method with the code editor.</summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Renrenex.Rapid.Base.FmRootWindow));
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer2 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer3 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
			Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
			Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.backupSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.restoreOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.ctrlTipProviderInventory = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.ctrlLnkAdjustStock = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkTransferStock = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkCountStock = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkReorderStock = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkNewProduct = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewProductCategory = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewHistory = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewCurrentStock = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewProduct = new System.Windows.Forms.LinkLabel();
			this.ctrlTipProviderPurchase = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.ctrlLnkPayOrders = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkReceiveForAnOrder = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkNewVendor = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkNewPurchaseOrder = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewVendor = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewPurchaseOrder = new System.Windows.Forms.LinkLabel();
			this.ctrlTipProviderSales = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.ctrlLnkProcessOrders = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkInvoiceOrders = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkNewInvoiceWOOrder = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkNewCustomer = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkNewSalesOrder = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkNewQuote = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewCustomer = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewSalesOrder = new System.Windows.Forms.LinkLabel();
			this.ctrlTipProviderReport = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.ctrlLnkCustomizeReports = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewReportsList = new System.Windows.Forms.LinkLabel();
			this.ctrlTipProviderHome = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.ctrlLnkBackupData = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkExportData = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkImportData = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkChangeUser = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkUpgradeinFlow = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewHelpCenter = new System.Windows.Forms.LinkLabel();
			this.ctrlLnkViewSettings = new System.Windows.Forms.LinkLabel();
			this.ctrlBasePanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlMainPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlSidebarMainPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlSidebarMainSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlReportsModuleMainbar = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label4 = new System.Windows.Forms.Label();
			this.splitContainer7 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlCustomPanel31 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel32 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlIconCustomizeReports = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel33 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label5 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel34 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel35 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlIconViewReportsList = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel36 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label14 = new System.Windows.Forms.Label();
			this.ctrlInventoryModuleMainbar = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label11 = new System.Windows.Forms.Label();
			this.splitContainer4 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlCustomPanel14 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel15 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlIconAdjustStock = new System.Windows.Forms.PictureBox();
			this.ctrlIconTransferStock = new System.Windows.Forms.PictureBox();
			this.ctrlIconCountStock = new System.Windows.Forms.PictureBox();
			this.ctrlIconReorderStock = new System.Windows.Forms.PictureBox();
			this.ctrlIconNewProduct = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel16 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label12 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel17 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel18 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlIconViewProductCategory = new System.Windows.Forms.PictureBox();
			this.ctrlIconViewHistory = new System.Windows.Forms.PictureBox();
			this.ctrlIconViewCurrentStock = new System.Windows.Forms.PictureBox();
			this.ctrlIconViewProduct = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel19 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label13 = new System.Windows.Forms.Label();
			this.ctrlPurchaseModuleMainbar = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label8 = new System.Windows.Forms.Label();
			this.splitContainer3 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlCustomPanel7 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel9 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlIconPayOrders = new System.Windows.Forms.PictureBox();
			this.ctrlIconReceiveForAnOrder = new System.Windows.Forms.PictureBox();
			this.ctrlIconNewVendor = new System.Windows.Forms.PictureBox();
			this.ctrlIconNewPurchaseOrder = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel10 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label9 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel11 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel12 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlPurchaseViewHiding = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlIconViewVendor = new System.Windows.Forms.PictureBox();
			this.ctrlIconViewPurchaseOrder = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel13 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label10 = new System.Windows.Forms.Label();
			this.ctrlSalesModuleMainbar = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label6 = new System.Windows.Forms.Label();
			this.splitContainer2 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlIconProcessOrders = new System.Windows.Forms.PictureBox();
			this.ctrlIconInvoiceOrders = new System.Windows.Forms.PictureBox();
			this.ctrlIconNewInvoiceWOOrder = new System.Windows.Forms.PictureBox();
			this.ctrlIconNewCustomer = new System.Windows.Forms.PictureBox();
			this.ctrlIconNewSalesOrder = new System.Windows.Forms.PictureBox();
			this.ctrlIconNewQuote = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel4 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label7 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel6 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlIconViewCustomer = new System.Windows.Forms.PictureBox();
			this.ctrlIconViewSalesOrder = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel8 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label16 = new System.Windows.Forms.Label();
			this.ctrlHomeModuleMainbar = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.label1 = new System.Windows.Forms.Label();
			this.splitContainer5 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlCustomPanel25 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel26 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlIconBackupData = new System.Windows.Forms.PictureBox();
			this.ctrlIconExportData = new System.Windows.Forms.PictureBox();
			this.ctrlIconImportData = new System.Windows.Forms.PictureBox();
			this.ctrlIconChangeUser = new System.Windows.Forms.PictureBox();
			this.ctrlIconUpgradeinFlow = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel27 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label2 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel28 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlCustomPanel29 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlIconViewHelpCenter = new System.Windows.Forms.PictureBox();
			this.ctrlIconViewSettings = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel30 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.label3 = new System.Windows.Forms.Label();
			this.ctrlCustomPanel24 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlMainBttnReports = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel23 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlMainBttnInventory = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel22 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlMainBttnPurchase = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel21 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlMainBttnSales = new System.Windows.Forms.PictureBox();
			this.ctrlCustomerPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.ctrlMainBttnHome = new System.Windows.Forms.PictureBox();
			this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
			this.ctrlTopmostToolbar = new System.Windows.Forms.MenuStrip();
			this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeUserToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.calculatorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.calendarToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator10 = new System.Windows.Forms.ToolStripSeparator();
			this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backupRestoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backupDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.restoreDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.resetAllDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.connectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.changeServerPasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.refreshLocalDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.switchToSingleUserModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.switchToMultiUserModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newQuotesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newSalesOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.processOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.invoiceOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.viewSalesOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewCustomersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchaseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newPurchaseOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.receiveForAnOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.payOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newVendorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.viewPurchaseOrdersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewVendorsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.reorderStockToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.countStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.transferStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.adjustStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.newItemToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
			this.viewCurrentStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewItemsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewItemCategoriesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.reportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customizeReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewReportsListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.salesReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesByProductSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesByProductDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesOrderProfitReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesOrderOperationalReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesTaxReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customerPaymentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesOrderPaymentReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.customerOrderHistoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.backOrderByCustomerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.salesRepresentativeReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.productCustomerReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchaseReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchaseOrderSummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchaseOrderDetailsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchaseOrderStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.purchasingTaxReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vendorProductListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.productCostReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventorySummaryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryByLocationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.inventoryMovementToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.stockReorderingReportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.productPriceListToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.settingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.editCompanyInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.runStartupQuestionnaireToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.personalPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.helpCenterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.onlineForumToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.switchToSampleDataToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.upgradeToPremiumEditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.downgradeToFreeEditionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.visitInFlowWebsiteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.aboutRapidInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStrip2 = new System.Windows.Forms.ToolStrip();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.ctrlRefreshCachePictureBox = new System.Windows.Forms.ToolStripButton();
			this.ctrlLnkSwitchData = new System.Windows.Forms.LinkLabel();
			this.ctrlHelp = new Renrenex.Rapid.Base.CtrlStyledTextBox();
			this.ctrlCustomPanel20 = new Renrenex.Rapid.Base.CtrlCustomPanel();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.ctrlProgressBarLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.ctrlStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblLogin = new System.Windows.Forms.ToolStripStatusLabel();
			this.lblCurrentUser = new System.Windows.Forms.ToolStripStatusLabel();
			this.ctrlUserName = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabel2 = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripConnectionStatus = new System.Windows.Forms.ToolStripStatusLabel();
			this.connectionStatusContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.cmRefreshCache = new System.Windows.Forms.ToolStripMenuItem();
			this.cmChangeConnection = new System.Windows.Forms.ToolStripMenuItem();
			this.ctrlTipProviderSettings = new Skybound.VisualTips.VisualTipProvider(this.components);
			this.ctrlBasePanel.SuspendLayout();
			this.ctrlSidebarMainPanel.SuspendLayout();
			this.ctrlSidebarMainSplitPanel.Panel1.SuspendLayout();
			this.ctrlSidebarMainSplitPanel.Panel2.SuspendLayout();
			this.ctrlSidebarMainSplitPanel.SuspendLayout();
			this.ctrlReportsModuleMainbar.Panel1.SuspendLayout();
			this.ctrlReportsModuleMainbar.Panel2.SuspendLayout();
			this.ctrlReportsModuleMainbar.SuspendLayout();
			this.splitContainer7.Panel1.SuspendLayout();
			this.splitContainer7.Panel2.SuspendLayout();
			this.splitContainer7.SuspendLayout();
			this.ctrlCustomPanel31.SuspendLayout();
			this.ctrlCustomPanel32.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconCustomizeReports)).BeginInit();
			this.ctrlCustomPanel33.SuspendLayout();
			this.ctrlCustomPanel34.SuspendLayout();
			this.ctrlCustomPanel35.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewReportsList)).BeginInit();
			this.ctrlCustomPanel36.SuspendLayout();
			this.ctrlInventoryModuleMainbar.Panel1.SuspendLayout();
			this.ctrlInventoryModuleMainbar.Panel2.SuspendLayout();
			this.ctrlInventoryModuleMainbar.SuspendLayout();
			this.splitContainer4.Panel1.SuspendLayout();
			this.splitContainer4.Panel2.SuspendLayout();
			this.splitContainer4.SuspendLayout();
			this.ctrlCustomPanel14.SuspendLayout();
			this.ctrlCustomPanel15.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconAdjustStock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconTransferStock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconCountStock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconReorderStock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewProduct)).BeginInit();
			this.ctrlCustomPanel16.SuspendLayout();
			this.ctrlCustomPanel17.SuspendLayout();
			this.ctrlCustomPanel18.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewProductCategory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewHistory)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewCurrentStock)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewProduct)).BeginInit();
			this.ctrlCustomPanel19.SuspendLayout();
			this.ctrlPurchaseModuleMainbar.Panel1.SuspendLayout();
			this.ctrlPurchaseModuleMainbar.Panel2.SuspendLayout();
			this.ctrlPurchaseModuleMainbar.SuspendLayout();
			this.splitContainer3.Panel1.SuspendLayout();
			this.splitContainer3.Panel2.SuspendLayout();
			this.splitContainer3.SuspendLayout();
			this.ctrlCustomPanel7.SuspendLayout();
			this.ctrlCustomPanel9.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconPayOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconReceiveForAnOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewVendor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewPurchaseOrder)).BeginInit();
			this.ctrlCustomPanel10.SuspendLayout();
			this.ctrlCustomPanel11.SuspendLayout();
			this.ctrlCustomPanel12.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewVendor)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewPurchaseOrder)).BeginInit();
			this.ctrlCustomPanel13.SuspendLayout();
			this.ctrlSalesModuleMainbar.Panel1.SuspendLayout();
			this.ctrlSalesModuleMainbar.Panel2.SuspendLayout();
			this.ctrlSalesModuleMainbar.SuspendLayout();
			this.splitContainer2.Panel1.SuspendLayout();
			this.splitContainer2.Panel2.SuspendLayout();
			this.splitContainer2.SuspendLayout();
			this.ctrlCustomPanel3.SuspendLayout();
			this.ctrlCustomPanel5.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconProcessOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconInvoiceOrders)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewInvoiceWOOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewCustomer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewSalesOrder)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconNewQuote)).BeginInit();
			this.ctrlCustomPanel4.SuspendLayout();
			this.ctrlCustomPanel6.SuspendLayout();
			this.ctrlCustomPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewCustomer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewSalesOrder)).BeginInit();
			this.ctrlCustomPanel8.SuspendLayout();
			this.ctrlHomeModuleMainbar.Panel1.SuspendLayout();
			this.ctrlHomeModuleMainbar.Panel2.SuspendLayout();
			this.ctrlHomeModuleMainbar.SuspendLayout();
			this.splitContainer5.Panel1.SuspendLayout();
			this.splitContainer5.Panel2.SuspendLayout();
			this.splitContainer5.SuspendLayout();
			this.ctrlCustomPanel25.SuspendLayout();
			this.ctrlCustomPanel26.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconBackupData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconExportData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconImportData)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconChangeUser)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconUpgradeinFlow)).BeginInit();
			this.ctrlCustomPanel27.SuspendLayout();
			this.ctrlCustomPanel28.SuspendLayout();
			this.ctrlCustomPanel29.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewHelpCenter)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctrlIconViewSettings)).BeginInit();
			this.ctrlCustomPanel30.SuspendLayout();
			this.ctrlCustomPanel24.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlMainBttnReports)).BeginInit();
			this.ctrlCustomPanel23.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlMainBttnInventory)).BeginInit();
			this.ctrlCustomPanel22.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlMainBttnPurchase)).BeginInit();
			this.ctrlCustomPanel21.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlMainBttnSales)).BeginInit();
			this.ctrlCustomerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ctrlMainBttnHome)).BeginInit();
			this.ctrlCustomPanel1.SuspendLayout();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.ctrlTopmostToolbar.SuspendLayout();
			this.toolStrip2.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.ctrlCustomPanel20.SuspendLayout();
			this.statusStrip.SuspendLayout();
			this.connectionStatusContextMenuStrip.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "home_3.png");
			this.imageList1.Images.SetKeyName(1, "home_2.png");
			this.imageList1.Images.SetKeyName(2, "home_1.png");
			this.imageList1.Images.SetKeyName(3, "home_4.png");
			this.imageList1.Images.SetKeyName(4, "sales_3.png");
			this.imageList1.Images.SetKeyName(5, "sales_2.png");
			this.imageList1.Images.SetKeyName(6, "sales_1.png");
			this.imageList1.Images.SetKeyName(7, "sales_4.png");
			this.imageList1.Images.SetKeyName(8, "purchasing_3.png");
			this.imageList1.Images.SetKeyName(9, "purchasing_2.png");
			this.imageList1.Images.SetKeyName(10, "purchasing_1.png");
			this.imageList1.Images.SetKeyName(11, "purchasing_4.png");
			this.imageList1.Images.SetKeyName(12, "inventory_3.png");
			this.imageList1.Images.SetKeyName(13, "inventory_2.png");
			this.imageList1.Images.SetKeyName(14, "inventory_1.png");
			this.imageList1.Images.SetKeyName(15, "inventory_4.png");
			this.imageList1.Images.SetKeyName(16, "reports_3.png");
			this.imageList1.Images.SetKeyName(17, "reports_2.png");
			this.imageList1.Images.SetKeyName(18, "reports_1.png");
			this.imageList1.Images.SetKeyName(19, "reporst_4.png");
			// 
			// backupSaveFileDialog
			// 
			this.backupSaveFileDialog.DefaultExt = "ifi";
			this.backupSaveFileDialog.Filter = "inFlow Backup Files (*.ifi)|*.ifi";
			this.backupSaveFileDialog.Title = "inFlow - Saving Backup File";
			// 
			// restoreOpenFileDialog
			// 
			this.restoreOpenFileDialog.Filter = "inFlow Backup File (*.ifi)|*.ifi";
			this.restoreOpenFileDialog.Title = "inFlow - Restoring to Backup File";
			// 
			// ctrlTipProviderInventory
			// 
			this.ctrlTipProviderInventory.InitialDelay = 800;
			this.ctrlTipProviderInventory.Opacity = 0.9D;
			visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
			visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(212)))), ((int)(((byte)(240)))));
			visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
			this.ctrlTipProviderInventory.Renderer = visualTipOfficeRenderer1;
			this.ctrlTipProviderInventory.ReshowDelay = 800;
			this.ctrlTipProviderInventory.Shadow = Skybound.VisualTips.VisualTipShadow.Sides;
			// 
			// ctrlLnkAdjustStock
			// 
			this.ctrlLnkAdjustStock.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkAdjustStock.AutoSize = true;
			this.ctrlLnkAdjustStock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkAdjustStock.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkAdjustStock.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkAdjustStock.Location = new System.Drawing.Point(19, 82);
			this.ctrlLnkAdjustStock.Name = "ctrlLnkAdjustStock";
			this.ctrlLnkAdjustStock.Size = new System.Drawing.Size(79, 13);
			this.ctrlLnkAdjustStock.TabIndex = 3;
			this.ctrlLnkAdjustStock.TabStop = true;
			this.ctrlLnkAdjustStock.Text = "Adjust Stock";
			visualTip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip1.Text = "Make adjustments to inventory stock to correct for previous errors.";
			this.ctrlTipProviderInventory.SetVisualTip(this.ctrlLnkAdjustStock, visualTip1);
			this.ctrlLnkAdjustStock.Click += new System.EventHandler(this.ctrlAdjustStock_Click);
			// 
			// ctrlLnkTransferStock
			// 
			this.ctrlLnkTransferStock.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkTransferStock.AutoSize = true;
			this.ctrlLnkTransferStock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkTransferStock.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkTransferStock.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkTransferStock.Location = new System.Drawing.Point(19, 58);
			this.ctrlLnkTransferStock.Name = "ctrlLnkTransferStock";
			this.ctrlLnkTransferStock.Size = new System.Drawing.Size(90, 13);
			this.ctrlLnkTransferStock.TabIndex = 2;
			this.ctrlLnkTransferStock.TabStop = true;
			this.ctrlLnkTransferStock.Text = "Transfer Stock";
			visualTip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip2.Text = "Transfer stock from one storage location to another.";
			this.ctrlTipProviderInventory.SetVisualTip(this.ctrlLnkTransferStock, visualTip2);
			this.ctrlLnkTransferStock.Click += new System.EventHandler(this.ctrlTransferStock_Click);
			// 
			// ctrlLnkCountStock
			// 
			this.ctrlLnkCountStock.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkCountStock.AutoSize = true;
			this.ctrlLnkCountStock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkCountStock.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkCountStock.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkCountStock.Location = new System.Drawing.Point(19, 34);
			this.ctrlLnkCountStock.Name = "ctrlLnkCountStock";
			this.ctrlLnkCountStock.Size = new System.Drawing.Size(75, 13);
			this.ctrlLnkCountStock.TabIndex = 1;
			this.ctrlLnkCountStock.TabStop = true;
			this.ctrlLnkCountStock.Text = "Count Stock";
			visualTip3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip3.Text = "Start a physical/cycle count process to verify that your inventory is correct.";
			this.ctrlTipProviderInventory.SetVisualTip(this.ctrlLnkCountStock, visualTip3);
			this.ctrlLnkCountStock.Click += new System.EventHandler(this.ctrlCountStock_Click);
			// 
			// ctrlLnkReorderStock
			// 
			this.ctrlLnkReorderStock.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkReorderStock.AutoSize = true;
			this.ctrlLnkReorderStock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkReorderStock.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkReorderStock.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkReorderStock.Location = new System.Drawing.Point(19, 10);
			this.ctrlLnkReorderStock.Name = "ctrlLnkReorderStock";
			this.ctrlLnkReorderStock.Size = new System.Drawing.Size(88, 13);
			this.ctrlLnkReorderStock.TabIndex = 0;
			this.ctrlLnkReorderStock.TabStop = true;
			this.ctrlLnkReorderStock.Text = "Reorder Stock";
			visualTip4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip4.Text = "Reorder low-stock products that have fallen to their Reorder Points.";
			this.ctrlTipProviderInventory.SetVisualTip(this.ctrlLnkReorderStock, visualTip4);
			this.ctrlLnkReorderStock.Click += new System.EventHandler(this.ctrlReorderStock_Click);
			// 
			// ctrlLnkNewProduct
			// 
			this.ctrlLnkNewProduct.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewProduct.AutoSize = true;
			this.ctrlLnkNewProduct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkNewProduct.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkNewProduct.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewProduct.Location = new System.Drawing.Point(19, 106);
			this.ctrlLnkNewProduct.Name = "ctrlLnkNewProduct";
			this.ctrlLnkNewProduct.Size = new System.Drawing.Size(77, 13);
			this.ctrlLnkNewProduct.TabIndex = 4;
			this.ctrlLnkNewProduct.TabStop = true;
			this.ctrlLnkNewProduct.Text = "New Product";
			visualTip5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip5.Text = "Add a new product or service to your product list.";
			this.ctrlTipProviderInventory.SetVisualTip(this.ctrlLnkNewProduct, visualTip5);
			this.ctrlLnkNewProduct.Click += new System.EventHandler(this.ctrlNewProduct_Click);
			// 
			// ctrlLnkViewProductCategory
			// 
			this.ctrlLnkViewProductCategory.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewProductCategory.AutoSize = true;
			this.ctrlLnkViewProductCategory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkViewProductCategory.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkViewProductCategory.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewProductCategory.Location = new System.Drawing.Point(19, 82);
			this.ctrlLnkViewProductCategory.Name = "ctrlLnkViewProductCategory";
			this.ctrlLnkViewProductCategory.Size = new System.Drawing.Size(71, 26);
			this.ctrlLnkViewProductCategory.TabIndex = 3;
			this.ctrlLnkViewProductCategory.TabStop = true;
			this.ctrlLnkViewProductCategory.Text = "Product \r\n Categories";
			visualTip6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip6.Text = "See or manage the categories you organize products into.";
			this.ctrlTipProviderInventory.SetVisualTip(this.ctrlLnkViewProductCategory, visualTip6);
			this.ctrlLnkViewProductCategory.Click += new System.EventHandler(this.ctrlViewProductCategory_Click);
			// 
			// ctrlLnkViewHistory
			// 
			this.ctrlLnkViewHistory.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewHistory.AutoSize = true;
			this.ctrlLnkViewHistory.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkViewHistory.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkViewHistory.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewHistory.Location = new System.Drawing.Point(19, 34);
			this.ctrlLnkViewHistory.Name = "ctrlLnkViewHistory";
			this.ctrlLnkViewHistory.Size = new System.Drawing.Size(48, 13);
			this.ctrlLnkViewHistory.TabIndex = 1;
			this.ctrlLnkViewHistory.TabStop = true;
			this.ctrlLnkViewHistory.Text = "History";
			visualTip7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip7.Text = "View a history of stock transactions.";
			this.ctrlTipProviderInventory.SetVisualTip(this.ctrlLnkViewHistory, visualTip7);
			this.ctrlLnkViewHistory.Click += new System.EventHandler(this.ctrlViewHistory_Click);
			// 
			// ctrlLnkViewCurrentStock
			// 
			this.ctrlLnkViewCurrentStock.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewCurrentStock.AutoSize = true;
			this.ctrlLnkViewCurrentStock.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkViewCurrentStock.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkViewCurrentStock.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewCurrentStock.Location = new System.Drawing.Point(19, 10);
			this.ctrlLnkViewCurrentStock.Name = "ctrlLnkViewCurrentStock";
			this.ctrlLnkViewCurrentStock.Size = new System.Drawing.Size(85, 13);
			this.ctrlLnkViewCurrentStock.TabIndex = 0;
			this.ctrlLnkViewCurrentStock.TabStop = true;
			this.ctrlLnkViewCurrentStock.Text = "Current Stock";
			visualTip8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip8.Text = "View the inventory you currently have in stock.";
			this.ctrlTipProviderInventory.SetVisualTip(this.ctrlLnkViewCurrentStock, visualTip8);
			this.ctrlLnkViewCurrentStock.Click += new System.EventHandler(this.ctrlViewCurrentStock_Click);
			// 
			// ctrlLnkViewProduct
			// 
			this.ctrlLnkViewProduct.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewProduct.AutoSize = true;
			this.ctrlLnkViewProduct.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkViewProduct.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkViewProduct.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewProduct.Location = new System.Drawing.Point(19, 58);
			this.ctrlLnkViewProduct.Name = "ctrlLnkViewProduct";
			this.ctrlLnkViewProduct.Size = new System.Drawing.Size(57, 13);
			this.ctrlLnkViewProduct.TabIndex = 2;
			this.ctrlLnkViewProduct.TabStop = true;
			this.ctrlLnkViewProduct.Text = "Products";
			visualTip9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip9.Text = "See your list of products.";
			this.ctrlTipProviderInventory.SetVisualTip(this.ctrlLnkViewProduct, visualTip9);
			this.ctrlLnkViewProduct.Click += new System.EventHandler(this.ctrlViewProduct_Click);
			// 
			// ctrlTipProviderPurchase
			// 
			this.ctrlTipProviderPurchase.InitialDelay = 800;
			this.ctrlTipProviderPurchase.Opacity = 0.9D;
			visualTipOfficeRenderer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(244)))), ((int)(((byte)(222)))));
			visualTipOfficeRenderer2.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(233)))), ((int)(((byte)(168)))));
			visualTipOfficeRenderer2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(194)))), ((int)(((byte)(127)))));
			this.ctrlTipProviderPurchase.Renderer = visualTipOfficeRenderer2;
			this.ctrlTipProviderPurchase.ReshowDelay = 800;
			this.ctrlTipProviderPurchase.Shadow = Skybound.VisualTips.VisualTipShadow.Sides;
			// 
			// ctrlLnkPayOrders
			// 
			this.ctrlLnkPayOrders.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkPayOrders.AutoSize = true;
			this.ctrlLnkPayOrders.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkPayOrders.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkPayOrders.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkPayOrders.Location = new System.Drawing.Point(18, 59);
			this.ctrlLnkPayOrders.Name = "ctrlLnkPayOrders";
			this.ctrlLnkPayOrders.Size = new System.Drawing.Size(69, 13);
			this.ctrlLnkPayOrders.TabIndex = 2;
			this.ctrlLnkPayOrders.TabStop = true;
			this.ctrlLnkPayOrders.Text = "Pay Orders";
			visualTip10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip10.Text = "Show a list of purchase orders needing payment.";
			this.ctrlTipProviderPurchase.SetVisualTip(this.ctrlLnkPayOrders, visualTip10);
			this.ctrlLnkPayOrders.Click += new System.EventHandler(this.ctrlPayOrder_Click);
			// 
			// ctrlLnkReceiveForAnOrder
			// 
			this.ctrlLnkReceiveForAnOrder.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkReceiveForAnOrder.AutoSize = true;
			this.ctrlLnkReceiveForAnOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkReceiveForAnOrder.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkReceiveForAnOrder.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkReceiveForAnOrder.Location = new System.Drawing.Point(18, 34);
			this.ctrlLnkReceiveForAnOrder.Name = "ctrlLnkReceiveForAnOrder";
			this.ctrlLnkReceiveForAnOrder.Size = new System.Drawing.Size(87, 13);
			this.ctrlLnkReceiveForAnOrder.TabIndex = 1;
			this.ctrlLnkReceiveForAnOrder.TabStop = true;
			this.ctrlLnkReceiveForAnOrder.Text = "Receive Stock";
			visualTip11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip11.Text = "Receive stock from a vendor.";
			this.ctrlTipProviderPurchase.SetVisualTip(this.ctrlLnkReceiveForAnOrder, visualTip11);
			this.ctrlLnkReceiveForAnOrder.Click += new System.EventHandler(this.ctrlReceiveForAnOrder_Click);
			// 
			// ctrlLnkNewVendor
			// 
			this.ctrlLnkNewVendor.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewVendor.AutoSize = true;
			this.ctrlLnkNewVendor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkNewVendor.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkNewVendor.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewVendor.Location = new System.Drawing.Point(18, 83);
			this.ctrlLnkNewVendor.Name = "ctrlLnkNewVendor";
			this.ctrlLnkNewVendor.Size = new System.Drawing.Size(73, 13);
			this.ctrlLnkNewVendor.TabIndex = 3;
			this.ctrlLnkNewVendor.TabStop = true;
			this.ctrlLnkNewVendor.Text = "New Vendor";
			visualTip12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip12.Text = "Add a new vendor to your records.";
			this.ctrlTipProviderPurchase.SetVisualTip(this.ctrlLnkNewVendor, visualTip12);
			this.ctrlLnkNewVendor.Click += new System.EventHandler(this.ctrlNewVendor_Click);
			// 
			// ctrlLnkNewPurchaseOrder
			// 
			this.ctrlLnkNewPurchaseOrder.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewPurchaseOrder.AutoSize = true;
			this.ctrlLnkNewPurchaseOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkNewPurchaseOrder.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkNewPurchaseOrder.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewPurchaseOrder.Location = new System.Drawing.Point(18, 10);
			this.ctrlLnkNewPurchaseOrder.Name = "ctrlLnkNewPurchaseOrder";
			this.ctrlLnkNewPurchaseOrder.Size = new System.Drawing.Size(65, 13);
			this.ctrlLnkNewPurchaseOrder.TabIndex = 0;
			this.ctrlLnkNewPurchaseOrder.TabStop = true;
			this.ctrlLnkNewPurchaseOrder.Text = "New Order";
			visualTip13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip13.Text = "Create a new purchase order to reorder stock.";
			this.ctrlTipProviderPurchase.SetVisualTip(this.ctrlLnkNewPurchaseOrder, visualTip13);
			this.ctrlLnkNewPurchaseOrder.Click += new System.EventHandler(this.ctrlNewPurchaseOrder_Click);
			// 
			// ctrlLnkViewVendor
			// 
			this.ctrlLnkViewVendor.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewVendor.AutoSize = true;
			this.ctrlLnkViewVendor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkViewVendor.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkViewVendor.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewVendor.Location = new System.Drawing.Point(19, 34);
			this.ctrlLnkViewVendor.Name = "ctrlLnkViewVendor";
			this.ctrlLnkViewVendor.Size = new System.Drawing.Size(53, 13);
			this.ctrlLnkViewVendor.TabIndex = 1;
			this.ctrlLnkViewVendor.TabStop = true;
			this.ctrlLnkViewVendor.Text = "Vendors";
			visualTip14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip14.Text = "View your list of vendors.";
			this.ctrlTipProviderPurchase.SetVisualTip(this.ctrlLnkViewVendor, visualTip14);
			this.ctrlLnkViewVendor.Click += new System.EventHandler(this.ctrlViewLabelVendor_Click);
			// 
			// ctrlLnkViewPurchaseOrder
			// 
			this.ctrlLnkViewPurchaseOrder.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewPurchaseOrder.AutoSize = true;
			this.ctrlLnkViewPurchaseOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkViewPurchaseOrder.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkViewPurchaseOrder.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkViewPurchaseOrder.Location = new System.Drawing.Point(18, 10);
			this.ctrlLnkViewPurchaseOrder.Name = "ctrlLnkViewPurchaseOrder";
			this.ctrlLnkViewPurchaseOrder.Size = new System.Drawing.Size(100, 13);
			this.ctrlLnkViewPurchaseOrder.TabIndex = 0;
			this.ctrlLnkViewPurchaseOrder.TabStop = true;
			this.ctrlLnkViewPurchaseOrder.Text = "Purchase Orders";
			visualTip15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip15.Text = "View your purchase orders.";
			this.ctrlTipProviderPurchase.SetVisualTip(this.ctrlLnkViewPurchaseOrder, visualTip15);
			this.ctrlLnkViewPurchaseOrder.Click += new System.EventHandler(this.ctrlViewLabelPurchaseOrder_Click);
			// 
			// ctrlTipProviderSales
			// 
			this.ctrlTipProviderSales.InitialDelay = 800;
			this.ctrlTipProviderSales.Opacity = 0.9D;
			visualTipOfficeRenderer3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(242)))), ((int)(((byte)(217)))));
			visualTipOfficeRenderer3.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(228)))), ((int)(((byte)(163)))));
			visualTipOfficeRenderer3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(124)))), ((int)(((byte)(193)))), ((int)(((byte)(66)))));
			this.ctrlTipProviderSales.Renderer = visualTipOfficeRenderer3;
			this.ctrlTipProviderSales.ReshowDelay = 800;
			this.ctrlTipProviderSales.Shadow = Skybound.VisualTips.VisualTipShadow.Sides;
			// 
			// ctrlLnkProcessOrders
			// 
			this.ctrlLnkProcessOrders.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkProcessOrders.AutoSize = true;
			this.ctrlLnkProcessOrders.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkProcessOrders.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkProcessOrders.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkProcessOrders.Location = new System.Drawing.Point(18, 59);
			this.ctrlLnkProcessOrders.Name = "ctrlLnkProcessOrders";
			this.ctrlLnkProcessOrders.Size = new System.Drawing.Size(92, 13);
			this.ctrlLnkProcessOrders.TabIndex = 2;
			this.ctrlLnkProcessOrders.TabStop = true;
			this.ctrlLnkProcessOrders.Text = "Process Orders";
			visualTip16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip16.Text = "Show customer orders that haven\'t been shipped out yet. You need to do some wareh" +
    "ouse or shipping work for these orders.";
			this.ctrlTipProviderSales.SetVisualTip(this.ctrlLnkProcessOrders, visualTip16);
			this.ctrlLnkProcessOrders.Click += new System.EventHandler(this.ctrlProcessOrders_Click);
			// 
			// ctrlLnkInvoiceOrders
			// 
			this.ctrlLnkInvoiceOrders.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkInvoiceOrders.AutoSize = true;
			this.ctrlLnkInvoiceOrders.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkInvoiceOrders.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkInvoiceOrders.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkInvoiceOrders.Location = new System.Drawing.Point(18, 83);
			this.ctrlLnkInvoiceOrders.Name = "ctrlLnkInvoiceOrders";
			this.ctrlLnkInvoiceOrders.Size = new System.Drawing.Size(90, 13);
			this.ctrlLnkInvoiceOrders.TabIndex = 3;
			this.ctrlLnkInvoiceOrders.TabStop = true;
			this.ctrlLnkInvoiceOrders.Text = "Invoice Orders";
			visualTip17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip17.Text = @"Show orders you have shipped out that are ready for you to send invoices or collect payment from customers for.";
			this.ctrlTipProviderSales.SetVisualTip(this.ctrlLnkInvoiceOrders, visualTip17);
			this.ctrlLnkInvoiceOrders.Click += new System.EventHandler(this.ctrlInvoiceOrders_Click);
			// 
			// ctrlLnkNewInvoiceWOOrder
			// 
			this.ctrlLnkNewInvoiceWOOrder.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewInvoiceWOOrder.AutoSize = true;
			this.ctrlLnkNewInvoiceWOOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkNewInvoiceWOOrder.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkNewInvoiceWOOrder.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewInvoiceWOOrder.Location = new System.Drawing.Point(18, 106);
			this.ctrlLnkNewInvoiceWOOrder.Name = "ctrlLnkNewInvoiceWOOrder";
			this.ctrlLnkNewInvoiceWOOrder.Size = new System.Drawing.Size(78, 26);
			this.ctrlLnkNewInvoiceWOOrder.TabIndex = 4;
			this.ctrlLnkNewInvoiceWOOrder.TabStop = true;
			this.ctrlLnkNewInvoiceWOOrder.Text = "New Invoice \r\n w/o Order";
			visualTip18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip18.Text = "Create a stand-alone invoice that can be issued without an order.";
			this.ctrlTipProviderSales.SetVisualTip(this.ctrlLnkNewInvoiceWOOrder, visualTip18);
			this.ctrlLnkNewInvoiceWOOrder.Click += new System.EventHandler(this.ctrlNewInvoiceWOOrder_Click);
			// 
			// ctrlLnkNewCustomer
			// 
			this.ctrlLnkNewCustomer.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewCustomer.AutoSize = true;
			this.ctrlLnkNewCustomer.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkNewCustomer.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkNewCustomer.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewCustomer.Location = new System.Drawing.Point(18, 140);
			this.ctrlLnkNewCustomer.Name = "ctrlLnkNewCustomer";
			this.ctrlLnkNewCustomer.Size = new System.Drawing.Size(88, 13);
			this.ctrlLnkNewCustomer.TabIndex = 5;
			this.ctrlLnkNewCustomer.TabStop = true;
			this.ctrlLnkNewCustomer.Text = "New Customer";
			visualTip19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip19.Text = "Add a new customer and their information to your records.";
			this.ctrlTipProviderSales.SetVisualTip(this.ctrlLnkNewCustomer, visualTip19);
			this.ctrlLnkNewCustomer.Click += new System.EventHandler(this.ctrlNewCustomer_Click);
			// 
			// ctrlLnkNewSalesOrder
			// 
			this.ctrlLnkNewSalesOrder.ActiveLinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewSalesOrder.AutoSize = true;
			this.ctrlLnkNewSalesOrder.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ctrlLnkNewSalesOrder.LinkBehavior = System.Windows.Forms.LinkBehavior.HoverUnderline;
			this.ctrlLnkNewSalesOrder.LinkColor = System.Drawing.Color.White;
			this.ctrlLnkNewSalesOrder.Location = new System.Drawing.Point(18, 34);
			this.ctrlLnkNewSalesOrder.Name = "ctrlLnkNewSalesOrder";
			this.ctrlLnkNewSalesOrder.Size = new System.Drawing.Size(65, 13);
			this.ctrlLnkNewSalesOrder.TabIndex = 1;
			this.ctrlLnkNewSalesOrder.TabStop = true;
			this.ctrlLnkNewSalesOrder.Text = "New Order";
			visualTip20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
			visualTip20.Text = "Create a new sales order for a customer order.";
			this.ctrlTipProviderSales.SetVisualTip(this.ctrlLnkNewSalesOrder, visualTip20);
			this.ctrlLnkNewSalesOrder.Click += new System.EventHandler(this.ctrlNewSalesOrder_Click);
			
			this.InitializeComponentPart2();
			this.InitializeComponentPart3();
			this.InitializeComponentPart4();
			this.InitializeComponentPart5();
		}
		#endregion
	}
	#endregion
}
