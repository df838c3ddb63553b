/*
 * Builds the sales order editing control. A 25-pixel toolbar sits above a scrolling panel that
 * holds the header fields and an eight-page tab control: order, pick, pack, ship, invoice, return,
 * restock and a second page captioned "Order". Header fields, remarks and totals all bind to one
 * SalesOrder binding source. Each grid binds to its own line-list source, except the second order
 * grid, which reuses the order-line source. Binding sources and grids are held in initialization
 * and layout is suspended until every property is set, then all of it resumes in one pass.
 */
namespace Renrenex.Rapid.Module
{
    partial class CtrlSalesOrderForm
    {
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.salesOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesOrderLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesOrderPickLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesOrderPackLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesOrderShipLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesOrderInvoiceLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesOrderReturnLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.salesOrderRestockLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlToptoolbarSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlFormToolbar = new System.Windows.Forms.ToolStrip();
            this.bttnNew = new System.Windows.Forms.ToolStripButton();
            this.bttnSave = new System.Windows.Forms.ToolStripButton();
            this.bttnPrint = new Renrenex.Rapid.Base.CtrlToolbarPrintBttn();
            this.bttnCopy = new System.Windows.Forms.ToolStripSplitButton();
            this.copyOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createPOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createDropshipPOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createWorkOrderInCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitOrderByPickedInCopyToolStripMenuItem = new Renrenex.Rapid.Base.BindableToolStripMenuItem();
            this.bttnVersions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnSticky = new System.Windows.Forms.ToolStripSplitButton();
            this.addStickyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorShowHideStickies = new System.Windows.Forms.ToolStripSeparator();
            this.showHideStickiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bttnClose = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createBackOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitOrderByPickedToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createBackOrderPOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createWorkOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createWorkOrderAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlMainOrderPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.menuOutOfStock = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.lblCustomer = new System.Windows.Forms.Label();
            this.ctrlCustomer = new Renrenex.Rapid.Base.CtrlDropdownHostCustomer();
            this.lblContact = new System.Windows.Forms.Label();
            this.ctrlContact = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblPhone = new System.Windows.Forms.Label();
            this.ctrlPhone = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblSalesRep = new System.Windows.Forms.Label();
            this.ctrlSalesRep = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblPONumber = new System.Windows.Forms.Label();
            this.ctrlPONumber = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblOrderNumber = new System.Windows.Forms.Label();
            this.ctrlOrderNumber = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblOrderDate = new System.Windows.Forms.Label();
            this.ctrlOrderDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.lblOrderStatus = new System.Windows.Forms.Label();
            this.ctrlOrderStatus = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.ctrlLocation = new Renrenex.Rapid.Base.CtrlDropdownHostLocation();
            this.lblReqShipDate = new System.Windows.Forms.Label();
            this.ctrlReqShipDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.lblPricingScheme = new System.Windows.Forms.Label();
            this.ctrlPricingScheme = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.lblPaymentTerms = new System.Windows.Forms.Label();
            this.ctrlPaymentTerms = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.lblOrderTaxCode = new System.Windows.Forms.Label();
            this.ctrlOrderTaxCode = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.ctrlConvertToOrder = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlCancelOrder = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.lblBillingAddress = new System.Windows.Forms.Label();
            this.ctrlBillingAddress = new Renrenex.Rapid.Base.CtrlAddress();
            this.lblShippingAddress = new System.Windows.Forms.Label();
            this.ctrlShippingAddress = new Renrenex.Rapid.Base.CtrlAddress();
            this.lblCustom1 = new System.Windows.Forms.Label();
            this.ctrlCustom1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom2 = new System.Windows.Forms.Label();
            this.ctrlCustom2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom3 = new System.Windows.Forms.Label();
            this.ctrlCustom3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.tabControl1 = new Renrenex.Rapid.Base.CtrlStyledTab();
            this.tabPageOrder = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPagePick = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPagePack = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPageShip = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPageInvoice = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPageReturn = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPageRestock = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPageSWOrder = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.ctrlOrderTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.orderNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.orderDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.orderQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.orderUnitPriceColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.orderDiscountColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn();
            this.orderSubTotalColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.lblOrderRemarks = new System.Windows.Forms.Label();
            this.ctrlOrderRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblOrderSubTotal = new System.Windows.Forms.Label();
            this.ctrlOrderSubTotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblOrderTax1 = new System.Windows.Forms.Label();
            this.ctrlOrderTax1 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblOrderTax2 = new System.Windows.Forms.Label();
            this.ctrlOrderTax2 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblOrderExtra = new System.Windows.Forms.Label();
            this.ctrlOrderExtra = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblOrderTotal = new System.Windows.Forms.Label();
            this.ctrlOrderTotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlNoShippingComplete = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlPickTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.pickNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.pickDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.pickQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.pickLocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownLocationColumn();
            this.pickSublocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownSublocationColumn();
            this.lblPickRemarks = new System.Windows.Forms.Label();
            this.ctrlPickRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlQuickPick = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlPackTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.packNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.packDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.packQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.packContainerNumberColumn = new Renrenex.Rapid.Base.CtrlDGVTextBoxColumn();
            this.lblPackRemarks = new System.Windows.Forms.Label();
            this.ctrlPackRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlQuickPack = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlShipTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.shipContainerNumbersColumn = new Renrenex.Rapid.Base.CtrlDGVContainerNumbers();
            this.shipCarrierColumn = new Renrenex.Rapid.Base.CtrlDGVTextBoxColumn();
            this.shipDateColumn = new Renrenex.Rapid.Base.CtrlDGVDateColumn();
            this.shipTrackingNumberColumn = new Renrenex.Rapid.Base.CtrlDGVTextBoxColumn();
            this.shipIsShippedColumn = new CtrlDGVShipOut();
            this.lblShipRemarks = new System.Windows.Forms.Label();
            this.ctrlShipRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlQuickShip = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlInvoiceTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.invoiceNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.invoiceDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.invoiceQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.invoiceUnitPriceColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.invoiceDiscountColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn();
            this.invoiceSubTotalColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.lblInvoiceRemarks = new System.Windows.Forms.Label();
            this.ctrlInvoiceRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblInvoiceTotal = new System.Windows.Forms.Label();
            this.ctrlInvoiceTotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblAmountPaid = new System.Windows.Forms.Label();
            this.ctrlAmountPaid = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblInvoiceBalance = new System.Windows.Forms.Label();
            this.ctrlInvoiceBalance = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblPaymentMethod = new System.Windows.Forms.Label();
            this.ctrlPaymentMethod = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.lblInvoicedDate = new System.Windows.Forms.Label();
            this.ctrlInvoicedDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.ctrlDueDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.lblDatePaid = new System.Windows.Forms.Label();
            this.ctrlDatePaid = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.lblInvoiceExtra = new System.Windows.Forms.Label();
            this.ctrlInvoiceExtra = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlQuickInvoice = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlAutoInvoice = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlPaid = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlReturnTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.returnNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.returnDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.returnQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.returnUnitPriceColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.returnDiscountColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn();
            this.returnSubTotalColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.lblReturnRemarks = new System.Windows.Forms.Label();
            this.ctrlReturnRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblReturnTotal = new System.Windows.Forms.Label();
            this.ctrlReturnTotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblReturnDate = new System.Windows.Forms.Label();
            this.ctrlReturnDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.lblReturnExtra = new System.Windows.Forms.Label();
            this.ctrlReturnExtra = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblReturnFee = new System.Windows.Forms.Label();
            this.ctrlReturnFee = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblReturnRefunded = new System.Windows.Forms.Label();
            this.ctrlReturnRefunded = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblReturnCredit = new System.Windows.Forms.Label();
            this.ctrlReturnCredit = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlRefund = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlRestockTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.restockNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.restockDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.restockQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.restockLocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownLocationColumn();
            this.restockSublocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownSublocationColumn();
            this.restockHasRestockedColumn = new CtrlDGVRestock();
            this.lblRestockRemarks = new System.Windows.Forms.Label();
            this.ctrlRestockRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlRestockAll = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlSWOrderTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.swOrderNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.swOrderDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.swOrderQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.swOrderUnitPriceColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.swOrderDiscountColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn();
            this.swOrderSubTotalColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.lblSWRemarks = new System.Windows.Forms.Label();
            this.ctrlSWRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblSWTotal = new System.Windows.Forms.Label();
            this.ctrlSWTotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblSWPaid = new System.Windows.Forms.Label();
            this.ctrlSWPaid = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblSWTax1 = new System.Windows.Forms.Label();
            this.ctrlSWTax1 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblSWTax2 = new System.Windows.Forms.Label();
            this.ctrlSWTax2 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblSWBalance = new System.Windows.Forms.Label();
            this.ctrlSWBalance = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlSWComplete = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlSWPay = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlSWCompleteAndPay = new Renrenex.Rapid.Base.CtrlStyledButton();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderLineListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderPickLineListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderPackLineListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderShipLineListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderInvoiceLineListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderReturnLineListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderRestockLineListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlOrderTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPickTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPackTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlShipTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlInvoiceTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReturnTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlRestockTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlSWOrderTable)).BeginInit();
            this.ctrlToptoolbarSplitPanel.Panel1.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.Panel2.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.SuspendLayout();
            this.ctrlFormToolbar.SuspendLayout();
            this.menuOutOfStock.SuspendLayout();
            this.ctrlMainOrderPanel.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageOrder.SuspendLayout();
            this.tabPagePick.SuspendLayout();
            this.tabPagePack.SuspendLayout();
            this.tabPageShip.SuspendLayout();
            this.tabPageInvoice.SuspendLayout();
            this.tabPageReturn.SuspendLayout();
            this.tabPageRestock.SuspendLayout();
            this.tabPageSWOrder.SuspendLayout();
            this.SuspendLayout();
            // 
            // salesOrderBindingSource
            // 
            this.salesOrderBindingSource.DataSource = typeof(SalesOrder);
            // 
            // salesOrderLineListBindingSource
            // 
            this.salesOrderLineListBindingSource.DataSource = typeof(SalesOrderLine);
            // 
            // salesOrderPickLineListBindingSource
            // 
            this.salesOrderPickLineListBindingSource.DataSource = typeof(SalesOrderPickLine);
            // 
            // salesOrderPackLineListBindingSource
            // 
            this.salesOrderPackLineListBindingSource.DataSource = typeof(SalesOrderPackLine);
            // 
            // salesOrderShipLineListBindingSource
            // 
            this.salesOrderShipLineListBindingSource.DataSource = typeof(SalesOrderShipLine);
            // 
            // salesOrderInvoiceLineListBindingSource
            // 
            this.salesOrderInvoiceLineListBindingSource.DataSource = typeof(SalesOrderInvoiceLine);
            // 
            // salesOrderReturnLineListBindingSource
            // 
            this.salesOrderReturnLineListBindingSource.DataSource = typeof(SalesOrderReturnLine);
            // 
            // salesOrderRestockLineListBindingSource
            // 
            this.salesOrderRestockLineListBindingSource.DataSource = typeof(SalesOrderRestockLine);
            // 
            // ctrlToptoolbarSplitPanel
            // 
            this.ctrlToptoolbarSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlToptoolbarSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlToptoolbarSplitPanel.IsSplitterFixed = true;
            this.ctrlToptoolbarSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlToptoolbarSplitPanel.Name = "ctrlToptoolbarSplitPanel";
            this.ctrlToptoolbarSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // ctrlToptoolbarSplitPanel.Panel1
            // 
            this.ctrlToptoolbarSplitPanel.Panel1.Controls.Add(this.ctrlFormToolbar);
            this.ctrlToptoolbarSplitPanel.Panel1MinSize = 23;
            // 
            // ctrlToptoolbarSplitPanel.Panel2
            // 
            this.ctrlToptoolbarSplitPanel.Panel2.Controls.Add(this.ctrlMainOrderPanel);
            this.ctrlToptoolbarSplitPanel.Size = new System.Drawing.Size(800, 640);
            this.ctrlToptoolbarSplitPanel.SplitterDistance = 25;
            this.ctrlToptoolbarSplitPanel.SplitterWidth = 1;
            this.ctrlToptoolbarSplitPanel.TabIndex = 0;
            // 
            // ctrlFormToolbar
            // 
            this.ctrlFormToolbar.BackColor = System.Drawing.Color.Transparent;
            this.ctrlFormToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ctrlFormToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bttnNew,
            this.bttnSave,
            this.bttnPrint,
            this.toolStripSeparator1,
            this.bttnCopy,
            this.bttnVersions,
            this.bttnSticky,
            this.bttnClose,
            this.toolStripDropDownButton1});
            this.ctrlFormToolbar.Location = new System.Drawing.Point(0, 0);
            this.ctrlFormToolbar.Name = "ctrlFormToolbar";
            this.ctrlFormToolbar.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlFormToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlFormToolbar.Size = new System.Drawing.Size(800, 25);
            this.ctrlFormToolbar.TabIndex = 0;
            // 
            // bttnNew
            // 
            this.bttnNew.AutoToolTip = false;
            this.bttnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnNew.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_New_16;
            this.bttnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnNew.Name = "bttnNew";
            this.bttnNew.Text = "New";
            this.bttnNew.Click += new System.EventHandler(this.bttnNew_Click);
            // 
            // bttnSave
            // 
            this.bttnSave.AutoToolTip = false;
            this.bttnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnSave.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Save_16;
            this.bttnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnSave.Name = "bttnSave";
            this.bttnSave.Text = "Save";
            this.bttnSave.Click += new System.EventHandler(this.bttnSave_Click);
            // 
            // bttnPrint
            // 
            this.bttnPrint.AutoToolTip = false;
            this.bttnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnPrint.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
            this.bttnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnPrint.Name = "bttnPrint";
            this.bttnPrint.Text = "Print";
            this.bttnPrint.ButtonClick += new System.EventHandler(this.bttnPrint_ButtonClick);
            this.bttnPrint.ItemClickedEvent += new System.EventHandler(this.bttnPrint_ItemClickedEvent);
            // 
            // bttnCopy
            // 
            this.bttnCopy.AutoToolTip = false;
            this.bttnCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyOrderToolStripMenuItem,
            this.createPOToolStripMenuItem,
            this.createDropshipPOToolStripMenuItem,
            this.createWorkOrderInCopyToolStripMenuItem,
            this.splitOrderByPickedInCopyToolStripMenuItem});
            this.bttnCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnCopy.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
            this.bttnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnCopy.Name = "bttnCopy";
            this.bttnCopy.Text = "Copy";
            this.bttnCopy.ButtonClick += new System.EventHandler(this.bttnCopy_ButtonClick);
            // 
            // copyOrderToolStripMenuItem
            // 
            this.copyOrderToolStripMenuItem.Name = "copyOrderToolStripMenuItem";
            this.copyOrderToolStripMenuItem.Text = "Copy SO";
            this.copyOrderToolStripMenuItem.Click += new System.EventHandler(this.copyOrderToolStripMenuItem_Click);
            // 
            // createPOToolStripMenuItem
            // 
            this.createPOToolStripMenuItem.Name = "createPOToolStripMenuItem";
            this.createPOToolStripMenuItem.Text = "Create PO";
            this.createPOToolStripMenuItem.Click += new System.EventHandler(this.createPOToolStripMenuItem_Click);
            // 
            // createDropshipPOToolStripMenuItem
            // 
            this.createDropshipPOToolStripMenuItem.Name = "createDropshipPOToolStripMenuItem";
            this.createDropshipPOToolStripMenuItem.Text = "Create Dropship PO";
            this.createDropshipPOToolStripMenuItem.Click += new System.EventHandler(this.createDropshipPOToolStripMenuItem_Click);
            // 
            // createWorkOrderInCopyToolStripMenuItem
            // 
            this.createWorkOrderInCopyToolStripMenuItem.Name = "createWorkOrderInCopyToolStripMenuItem";
            this.createWorkOrderInCopyToolStripMenuItem.Text = "Create &Work Order";
            this.createWorkOrderInCopyToolStripMenuItem.Click += new System.EventHandler(this.createWorkOrderToolStripMenuItem_Click);
            // 
            // splitOrderByPickedInCopyToolStripMenuItem
            // 
            this.splitOrderByPickedInCopyToolStripMenuItem.Name = "splitOrderByPickedInCopyToolStripMenuItem";
            this.splitOrderByPickedInCopyToolStripMenuItem.Text = "&Split Order by Picked";
            this.splitOrderByPickedInCopyToolStripMenuItem.Click += new System.EventHandler(this.splitOrderByPickedToolStripMenuItem_Click);
            // 
            // bttnVersions
            // 
            this.bttnVersions.AutoToolTip = false;
            this.bttnVersions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnVersions.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Version_16;
            this.bttnVersions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnVersions.Name = "bttnVersions";
            this.bttnVersions.Text = "Versions";
            this.bttnVersions.Click += new System.EventHandler(this.bttnVersions_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // bttnSticky
            // 
            this.bttnSticky.AutoToolTip = false;
            this.bttnSticky.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.addStickyToolStripMenuItem,
            this.toolStripSeparatorShowHideStickies,
            this.showHideStickiesToolStripMenuItem});
            this.bttnSticky.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnSticky.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Sticky_16;
            this.bttnSticky.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnSticky.Name = "bttnSticky";
            this.bttnSticky.Text = "Sticky";
            this.bttnSticky.ButtonClick += new System.EventHandler(this.bttnSticky_ButtonClick);
            // 
            // addStickyToolStripMenuItem
            // 
            this.addStickyToolStripMenuItem.Name = "addStickyToolStripMenuItem";
            this.addStickyToolStripMenuItem.Text = "Add Sticky";
            this.addStickyToolStripMenuItem.Click += new System.EventHandler(this.bttnAddSticky_Click);
            // 
            // toolStripSeparatorShowHideStickies
            // 
            this.toolStripSeparatorShowHideStickies.Name = "toolStripSeparatorShowHideStickies";
            this.toolStripSeparatorShowHideStickies.Visible = false;
            // 
            // showHideStickiesToolStripMenuItem
            // 
            this.showHideStickiesToolStripMenuItem.Name = "showHideStickiesToolStripMenuItem";
            this.showHideStickiesToolStripMenuItem.Text = "Show Stickies";
            this.showHideStickiesToolStripMenuItem.Click += new System.EventHandler(this.bttnStickiesControl_Click);
            this.showHideStickiesToolStripMenuItem.Visible = false;
            // 
            // bttnClose
            // 
            this.bttnClose.AutoToolTip = false;
            this.bttnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bttnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnClose.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
            this.bttnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnClose.Name = "bttnClose";
            this.bttnClose.Text = "Close";
            this.bttnClose.Click += new System.EventHandler(this.bttnClose_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoToolTip = false;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem});
            this.toolStripDropDownButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "Options";
            this.toolStripDropDownButton1.Visible = false;
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // menuOutOfStock
            // 
            this.menuOutOfStock.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.createBackOrderToolStripMenuItem,
            this.splitOrderByPickedToolStripMenuItem,
            this.createBackOrderPOToolStripMenuItem,
            this.createWorkOrderToolStripMenuItem,
            this.createWorkOrderAllToolStripMenuItem});
            this.menuOutOfStock.Name = "menuOutOfStock";
            // 
            // createBackOrderToolStripMenuItem
            // 
            this.createBackOrderToolStripMenuItem.Name = "createBackOrderToolStripMenuItem";
            this.createBackOrderToolStripMenuItem.Text = "Create back order from stock on hand";
            this.createBackOrderToolStripMenuItem.Click += new System.EventHandler(this.createBackOrderToolStripMenuItem_Click);
            // 
            // splitOrderByPickedToolStripMenuItem
            // 
            this.splitOrderByPickedToolStripMenuItem.Name = "splitOrderByPickedToolStripMenuItem";
            this.splitOrderByPickedToolStripMenuItem.Text = "Split order by picked";
            this.splitOrderByPickedToolStripMenuItem.Click += new System.EventHandler(this.splitOrderByPickedToolStripMenuItem_Click);
            // 
            // createBackOrderPOToolStripMenuItem
            // 
            this.createBackOrderPOToolStripMenuItem.Name = "createBackOrderPOToolStripMenuItem";
            this.createBackOrderPOToolStripMenuItem.Text = "Create purchase orders for back orders";
            this.createBackOrderPOToolStripMenuItem.Click += new System.EventHandler(this.createBackOrderPOToolStripMenuItem_Click);
            // 
            // createWorkOrderToolStripMenuItem
            // 
            this.createWorkOrderToolStripMenuItem.Name = "createWorkOrderToolStripMenuItem";
            this.createWorkOrderToolStripMenuItem.Text = "Create work order for this order";
            this.createWorkOrderToolStripMenuItem.Click += new System.EventHandler(this.createWorkOrderToolStripMenuItem_Click);
            // 
            // createWorkOrderAllToolStripMenuItem
            // 
            this.createWorkOrderAllToolStripMenuItem.Name = "createWorkOrderAllToolStripMenuItem";
            this.createWorkOrderAllToolStripMenuItem.Text = "Create work order for all back orders";
            this.createWorkOrderAllToolStripMenuItem.Click += new System.EventHandler(this.createWorkOrderAllToolStripMenuItem_Click);
            // 
            // ctrlMainOrderPanel
            // 
            this.ctrlMainOrderPanel.AutoScroll = true;
            this.ctrlMainOrderPanel.BackColor = System.Drawing.Color.White;
            this.ctrlMainOrderPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMainOrderPanel.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlMainOrderPanel.Controls.Add(this.lblCustomer);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlCustomer);
            this.ctrlMainOrderPanel.Controls.Add(this.lblContact);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlContact);
            this.ctrlMainOrderPanel.Controls.Add(this.lblPhone);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlPhone);
            this.ctrlMainOrderPanel.Controls.Add(this.lblSalesRep);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlSalesRep);
            this.ctrlMainOrderPanel.Controls.Add(this.lblPONumber);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlPONumber);
            this.ctrlMainOrderPanel.Controls.Add(this.lblOrderNumber);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlOrderNumber);
            this.ctrlMainOrderPanel.Controls.Add(this.lblOrderDate);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlOrderDate);
            this.ctrlMainOrderPanel.Controls.Add(this.lblOrderStatus);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlOrderStatus);
            this.ctrlMainOrderPanel.Controls.Add(this.lblLocation);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlLocation);
            this.ctrlMainOrderPanel.Controls.Add(this.lblReqShipDate);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlReqShipDate);
            this.ctrlMainOrderPanel.Controls.Add(this.lblPricingScheme);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlPricingScheme);
            this.ctrlMainOrderPanel.Controls.Add(this.lblPaymentTerms);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlPaymentTerms);
            this.ctrlMainOrderPanel.Controls.Add(this.lblOrderTaxCode);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlOrderTaxCode);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlConvertToOrder);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlCancelOrder);
            this.ctrlMainOrderPanel.Controls.Add(this.lblBillingAddress);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlBillingAddress);
            this.ctrlMainOrderPanel.Controls.Add(this.lblShippingAddress);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlShippingAddress);
            this.ctrlMainOrderPanel.Controls.Add(this.lblCustom1);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlCustom1);
            this.ctrlMainOrderPanel.Controls.Add(this.lblCustom2);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlCustom2);
            this.ctrlMainOrderPanel.Controls.Add(this.lblCustom3);
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlCustom3);
            this.ctrlMainOrderPanel.Controls.Add(this.tabControl1);
            this.ctrlMainOrderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainOrderPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainOrderPanel.Name = "ctrlMainOrderPanel";
            this.ctrlMainOrderPanel.Size = new System.Drawing.Size(800, 614);
            this.ctrlMainOrderPanel.TabIndex = 0;
            // 
            // lblCustomer
            // 
            this.lblCustomer.AutoSize = true;
            this.lblCustomer.Location = new System.Drawing.Point(10, 13);
            this.lblCustomer.Name = "lblCustomer";
            this.lblCustomer.Text = "Customer";
            // 
            // ctrlCustomer
            // 
            this.ctrlCustomer.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "CustomerId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ctrlCustomer.Location = new System.Drawing.Point(105, 10);
            this.ctrlCustomer.Name = "ctrlCustomer";
            this.ctrlCustomer.Size = new System.Drawing.Size(230, 21);
            this.ctrlCustomer.TabIndex = 1;
            // 
            // lblContact
            // 
            this.lblContact.AutoSize = true;
            this.lblContact.Location = new System.Drawing.Point(10, 40);
            this.lblContact.Name = "lblContact";
            this.lblContact.Text = "Contact";
            // 
            // ctrlContact
            // 
            this.ctrlContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlContact.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "ContactName", true));
            this.ctrlContact.Location = new System.Drawing.Point(105, 37);
            this.ctrlContact.Name = "ctrlContact";
            this.ctrlContact.Size = new System.Drawing.Size(230, 20);
            this.ctrlContact.TabIndex = 2;
            // 
            // lblPhone
            // 
            this.lblPhone.AutoSize = true;
            this.lblPhone.Location = new System.Drawing.Point(10, 67);
            this.lblPhone.Name = "lblPhone";
            this.lblPhone.Text = "Phone";
            // 
            // ctrlPhone
            // 
            this.ctrlPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "Phone", true));
            this.ctrlPhone.Location = new System.Drawing.Point(105, 64);
            this.ctrlPhone.Name = "ctrlPhone";
            this.ctrlPhone.Size = new System.Drawing.Size(230, 20);
            this.ctrlPhone.TabIndex = 3;
            // 
            // lblSalesRep
            // 
            this.lblSalesRep.AutoSize = true;
            this.lblSalesRep.Location = new System.Drawing.Point(10, 94);
            this.lblSalesRep.Name = "lblSalesRep";
            this.lblSalesRep.Text = "Sales Rep";
            // 
            // ctrlSalesRep
            // 
            this.ctrlSalesRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSalesRep.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "SalesRep", true));
            this.ctrlSalesRep.Location = new System.Drawing.Point(105, 91);
            this.ctrlSalesRep.Name = "ctrlSalesRep";
            this.ctrlSalesRep.Size = new System.Drawing.Size(230, 20);
            this.ctrlSalesRep.TabIndex = 4;
            // 
            // lblPONumber
            // 
            this.lblPONumber.AutoSize = true;
            this.lblPONumber.Location = new System.Drawing.Point(10, 121);
            this.lblPONumber.Name = "lblPONumber";
            this.lblPONumber.Text = "P.O. #";
            // 
            // ctrlPONumber
            // 
            this.ctrlPONumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPONumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "PONumber", true));
            this.ctrlPONumber.Location = new System.Drawing.Point(105, 118);
            this.ctrlPONumber.Name = "ctrlPONumber";
            this.ctrlPONumber.Size = new System.Drawing.Size(230, 20);
            this.ctrlPONumber.TabIndex = 5;
            // 
            // lblOrderNumber
            // 
            this.lblOrderNumber.AutoSize = true;
            this.lblOrderNumber.Location = new System.Drawing.Point(365, 13);
            this.lblOrderNumber.Name = "lblOrderNumber";
            this.lblOrderNumber.Text = "Order #";
            // 
            // ctrlOrderNumber
            // 
            this.ctrlOrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "OrderNumber", true));
            this.ctrlOrderNumber.Location = new System.Drawing.Point(460, 10);
            this.ctrlOrderNumber.Name = "ctrlOrderNumber";
            this.ctrlOrderNumber.Size = new System.Drawing.Size(200, 20);
            this.ctrlOrderNumber.TabIndex = 6;
            // 
            // lblOrderDate
            // 
            this.lblOrderDate.AutoSize = true;
            this.lblOrderDate.Location = new System.Drawing.Point(365, 40);
            this.lblOrderDate.Name = "lblOrderDate";
            this.lblOrderDate.Text = "Date";
            // 
            // ctrlOrderDate
            // 
            this.ctrlOrderDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "OrderDate", true));
            this.ctrlOrderDate.Location = new System.Drawing.Point(460, 37);
            this.ctrlOrderDate.Name = "ctrlOrderDate";
            this.ctrlOrderDate.Size = new System.Drawing.Size(200, 21);
            this.ctrlOrderDate.TabIndex = 7;
            // 
            // lblOrderStatus
            // 
            this.lblOrderStatus.AutoSize = true;
            this.lblOrderStatus.Location = new System.Drawing.Point(365, 67);
            this.lblOrderStatus.Name = "lblOrderStatus";
            this.lblOrderStatus.Text = "Status";
            // 
            // ctrlOrderStatus
            // 
            this.ctrlOrderStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderStatus.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "StrOrderStatus", true));
            this.ctrlOrderStatus.Location = new System.Drawing.Point(460, 64);
            this.ctrlOrderStatus.Name = "ctrlOrderStatus";
            this.ctrlOrderStatus.ReadOnly = true;
            this.ctrlOrderStatus.Size = new System.Drawing.Size(200, 20);
            this.ctrlOrderStatus.TabIndex = 8;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(365, 94);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Text = "Location";
            // 
            // ctrlLocation
            // 
            this.ctrlLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "LocationId", true));
            this.ctrlLocation.DataBindings["Value"].DataSourceNullValue = null;
            this.ctrlLocation.Location = new System.Drawing.Point(460, 91);
            this.ctrlLocation.Name = "ctrlLocation";
            this.ctrlLocation.Size = new System.Drawing.Size(200, 21);
            this.ctrlLocation.TabIndex = 9;
            // 
            // lblReqShipDate
            // 
            this.lblReqShipDate.AutoSize = true;
            this.lblReqShipDate.Location = new System.Drawing.Point(365, 121);
            this.lblReqShipDate.Name = "lblReqShipDate";
            this.lblReqShipDate.Text = "Req. Ship Date";
            // 
            // ctrlReqShipDate
            // 
            this.ctrlReqShipDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "RequestShipDate", true));
            this.ctrlReqShipDate.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlReqShipDate.Location = new System.Drawing.Point(460, 118);
            this.ctrlReqShipDate.Name = "ctrlReqShipDate";
            this.ctrlReqShipDate.Size = new System.Drawing.Size(200, 21);
            this.ctrlReqShipDate.TabIndex = 10;
            // 
            // lblPricingScheme
            // 
            this.lblPricingScheme.AutoSize = true;
            this.lblPricingScheme.Location = new System.Drawing.Point(10, 148);
            this.lblPricingScheme.Name = "lblPricingScheme";
            this.lblPricingScheme.Text = "Pricing / Currency";
            // 
            // ctrlPricingScheme
            // 
            this.ctrlPricingScheme.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.salesOrderBindingSource, "PricingSchemeId", true));
            this.ctrlPricingScheme.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.PricingScheme;
            this.ctrlPricingScheme.Location = new System.Drawing.Point(105, 145);
            this.ctrlPricingScheme.Name = "ctrlPricingScheme";
            this.ctrlPricingScheme.Size = new System.Drawing.Size(230, 21);
            this.ctrlPricingScheme.TabIndex = 17;
            // 
            // lblPaymentTerms
            // 
            this.lblPaymentTerms.AutoSize = true;
            this.lblPaymentTerms.Location = new System.Drawing.Point(365, 148);
            this.lblPaymentTerms.Name = "lblPaymentTerms";
            this.lblPaymentTerms.Text = "Payment Terms";
            // 
            // ctrlPaymentTerms
            // 
            this.ctrlPaymentTerms.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.salesOrderBindingSource, "PaymentTermsId", true));
            this.ctrlPaymentTerms.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.PaymentTerms;
            this.ctrlPaymentTerms.Location = new System.Drawing.Point(460, 145);
            this.ctrlPaymentTerms.Name = "ctrlPaymentTerms";
            this.ctrlPaymentTerms.Size = new System.Drawing.Size(200, 21);
            this.ctrlPaymentTerms.TabIndex = 18;
            // 
            // lblOrderTaxCode
            // 
            this.lblOrderTaxCode.AutoSize = true;
            this.lblOrderTaxCode.Location = new System.Drawing.Point(10, 175);
            this.lblOrderTaxCode.Name = "lblOrderTaxCode";
            this.lblOrderTaxCode.Text = "Taxing Scheme";
            // 
            // ctrlOrderTaxCode
            // 
            this.ctrlOrderTaxCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.salesOrderBindingSource, "OrderTaxCodeId", true));
            this.ctrlOrderTaxCode.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.OrderTaxCode;
            this.ctrlOrderTaxCode.Location = new System.Drawing.Point(105, 172);
            this.ctrlOrderTaxCode.Name = "ctrlOrderTaxCode";
            this.ctrlOrderTaxCode.Size = new System.Drawing.Size(230, 21);
            this.ctrlOrderTaxCode.TabIndex = 19;
            // 
            // ctrlConvertToOrder
            // 
            this.ctrlConvertToOrder.Location = new System.Drawing.Point(460, 171);
            this.ctrlConvertToOrder.Name = "ctrlConvertToOrder";
            this.ctrlConvertToOrder.Size = new System.Drawing.Size(120, 23);
            this.ctrlConvertToOrder.TabIndex = 20;
            this.ctrlConvertToOrder.Text = "Convert to Order";
            this.ctrlConvertToOrder.UseVisualStyleBackColor = true;
            this.ctrlConvertToOrder.Click += new System.EventHandler(this.ctrlConvertToOrder_Click);
            // 
            // ctrlCancelOrder
            // 
            this.ctrlCancelOrder.Location = new System.Drawing.Point(460, 171);
            this.ctrlCancelOrder.Name = "ctrlCancelOrder";
            this.ctrlCancelOrder.Size = new System.Drawing.Size(120, 23);
            this.ctrlCancelOrder.TabIndex = 21;
            this.ctrlCancelOrder.Text = "Cancel Order";
            this.ctrlCancelOrder.UseVisualStyleBackColor = true;
            this.ctrlCancelOrder.Click += new System.EventHandler(this.ctrlCancelOrder_Click);
            // 
            // lblBillingAddress
            // 
            this.lblBillingAddress.AutoSize = true;
            this.lblBillingAddress.Location = new System.Drawing.Point(10, 202);
            this.lblBillingAddress.Name = "lblBillingAddress";
            this.lblBillingAddress.Text = "Billing Address";
            // 
            // ctrlBillingAddress
            // 
            this.ctrlBillingAddress.DataBindings.Add(new System.Windows.Forms.Binding("Address1", this.salesOrderBindingSource, "BillingAddress1", true));
            this.ctrlBillingAddress.DataBindings.Add(new System.Windows.Forms.Binding("Address2", this.salesOrderBindingSource, "BillingAddress2", true));
            this.ctrlBillingAddress.DataBindings.Add(new System.Windows.Forms.Binding("City", this.salesOrderBindingSource, "BillingCity", true));
            this.ctrlBillingAddress.DataBindings.Add(new System.Windows.Forms.Binding("State", this.salesOrderBindingSource, "BillingState", true));
            this.ctrlBillingAddress.DataBindings.Add(new System.Windows.Forms.Binding("Country", this.salesOrderBindingSource, "BillingCountry", true));
            this.ctrlBillingAddress.DataBindings.Add(new System.Windows.Forms.Binding("PostalCode", this.salesOrderBindingSource, "BillingPostalCode", true));
            this.ctrlBillingAddress.DataBindings.Add(new System.Windows.Forms.Binding("AddressRemarks", this.salesOrderBindingSource, "BillingAddressRemarks", true));
            this.ctrlBillingAddress.DataBindings.Add(new System.Windows.Forms.Binding("AddressType", this.salesOrderBindingSource, "BillingAddressType", true));
            this.ctrlBillingAddress.DataBindings["AddressType"].DataSourceNullValue = null;
            this.ctrlBillingAddress.Location = new System.Drawing.Point(105, 199);
            this.ctrlBillingAddress.Name = "ctrlBillingAddress";
            this.ctrlBillingAddress.Size = new System.Drawing.Size(230, 80);
            this.ctrlBillingAddress.TabIndex = 11;
            // 
            // lblShippingAddress
            // 
            this.lblShippingAddress.AutoSize = true;
            this.lblShippingAddress.Location = new System.Drawing.Point(365, 202);
            this.lblShippingAddress.Name = "lblShippingAddress";
            this.lblShippingAddress.Text = "Shipping Address";
            // 
            // ctrlShippingAddress
            // 
            this.ctrlShippingAddress.DataBindings.Add(new System.Windows.Forms.Binding("Address1", this.salesOrderBindingSource, "ShippingAddress1", true));
            this.ctrlShippingAddress.DataBindings.Add(new System.Windows.Forms.Binding("Address2", this.salesOrderBindingSource, "ShippingAddress2", true));
            this.ctrlShippingAddress.DataBindings.Add(new System.Windows.Forms.Binding("City", this.salesOrderBindingSource, "ShippingCity", true));
            this.ctrlShippingAddress.DataBindings.Add(new System.Windows.Forms.Binding("State", this.salesOrderBindingSource, "ShippingState", true));
            this.ctrlShippingAddress.DataBindings.Add(new System.Windows.Forms.Binding("Country", this.salesOrderBindingSource, "ShippingCountry", true));
            this.ctrlShippingAddress.DataBindings.Add(new System.Windows.Forms.Binding("PostalCode", this.salesOrderBindingSource, "ShippingPostalCode", true));
            this.ctrlShippingAddress.DataBindings.Add(new System.Windows.Forms.Binding("AddressRemarks", this.salesOrderBindingSource, "ShippingAddressRemarks", true));
            this.ctrlShippingAddress.DataBindings.Add(new System.Windows.Forms.Binding("AddressType", this.salesOrderBindingSource, "ShippingAddressType", true));
            this.ctrlShippingAddress.DataBindings["AddressType"].DataSourceNullValue = null;
            this.ctrlShippingAddress.Location = new System.Drawing.Point(460, 199);
            this.ctrlShippingAddress.Name = "ctrlShippingAddress";
            this.ctrlShippingAddress.Size = new System.Drawing.Size(200, 80);
            this.ctrlShippingAddress.TabIndex = 12;
            // 
            // lblCustom1
            // 
            this.lblCustom1.AutoSize = true;
            this.lblCustom1.Location = new System.Drawing.Point(10, 289);
            this.lblCustom1.Name = "lblCustom1";
            this.lblCustom1.Text = "Custom1";
            // 
            // ctrlCustom1
            // 
            this.ctrlCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "Custom1", true));
            this.ctrlCustom1.Location = new System.Drawing.Point(105, 286);
            this.ctrlCustom1.Name = "ctrlCustom1";
            this.ctrlCustom1.Size = new System.Drawing.Size(230, 20);
            this.ctrlCustom1.TabIndex = 13;
            // 
            // lblCustom2
            // 
            this.lblCustom2.AutoSize = true;
            this.lblCustom2.Location = new System.Drawing.Point(365, 289);
            this.lblCustom2.Name = "lblCustom2";
            this.lblCustom2.Text = "Custom2";
            // 
            // ctrlCustom2
            // 
            this.ctrlCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "Custom2", true));
            this.ctrlCustom2.Location = new System.Drawing.Point(460, 286);
            this.ctrlCustom2.Name = "ctrlCustom2";
            this.ctrlCustom2.Size = new System.Drawing.Size(200, 20);
            this.ctrlCustom2.TabIndex = 14;
            // 
            // lblCustom3
            // 
            this.lblCustom3.AutoSize = true;
            this.lblCustom3.Location = new System.Drawing.Point(10, 316);
            this.lblCustom3.Name = "lblCustom3";
            this.lblCustom3.Text = "Custom3";
            // 
            // ctrlCustom3
            // 
            this.ctrlCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "Custom3", true));
            this.ctrlCustom3.Location = new System.Drawing.Point(105, 313);
            this.ctrlCustom3.Name = "ctrlCustom3";
            this.ctrlCustom3.Size = new System.Drawing.Size(230, 20);
            this.ctrlCustom3.TabIndex = 15;
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl1.Controls.Add(this.tabPageOrder);
            this.tabControl1.Controls.Add(this.tabPagePick);
            this.tabControl1.Controls.Add(this.tabPagePack);
            this.tabControl1.Controls.Add(this.tabPageShip);
            this.tabControl1.Controls.Add(this.tabPageInvoice);
            this.tabControl1.Controls.Add(this.tabPageReturn);
            this.tabControl1.Controls.Add(this.tabPageRestock);
            this.tabControl1.Controls.Add(this.tabPageSWOrder);
            this.tabControl1.Location = new System.Drawing.Point(5, 344);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(785, 261);
            this.tabControl1.TabIndex = 16;
            // 
            // tabPageOrder
            // 
            this.tabPageOrder.BackColor = System.Drawing.Color.White;
            this.tabPageOrder.Controls.Add(this.ctrlOrderTable);
            this.tabPageOrder.Controls.Add(this.lblOrderRemarks);
            this.tabPageOrder.Controls.Add(this.ctrlOrderRemarks);
            this.tabPageOrder.Controls.Add(this.lblOrderSubTotal);
            this.tabPageOrder.Controls.Add(this.ctrlOrderSubTotal);
            this.tabPageOrder.Controls.Add(this.lblOrderTax1);
            this.tabPageOrder.Controls.Add(this.ctrlOrderTax1);
            this.tabPageOrder.Controls.Add(this.lblOrderTax2);
            this.tabPageOrder.Controls.Add(this.ctrlOrderTax2);
            this.tabPageOrder.Controls.Add(this.lblOrderExtra);
            this.tabPageOrder.Controls.Add(this.ctrlOrderExtra);
            this.tabPageOrder.Controls.Add(this.lblOrderTotal);
            this.tabPageOrder.Controls.Add(this.ctrlOrderTotal);
            this.tabPageOrder.Controls.Add(this.ctrlNoShippingComplete);
            this.tabPageOrder.Location = new System.Drawing.Point(4, 22);
            this.tabPageOrder.Name = "tabPageOrder";
            this.tabPageOrder.Size = new System.Drawing.Size(777, 289);
            this.tabPageOrder.Text = "Order";
            // 
            // ctrlOrderTable
            // 
            this.ctrlOrderTable.AllowUserToResizeRows = false;
            this.ctrlOrderTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlOrderTable.AutoGenerateColumns = false;
            this.ctrlOrderTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlOrderTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orderNameColumn,
            this.orderDescriptionColumn,
            this.orderQuantityColumn,
            this.orderUnitPriceColumn,
            this.orderDiscountColumn,
            this.orderSubTotalColumn});
            this.ctrlOrderTable.DataSource = this.salesOrderLineListBindingSource;
            this.ctrlOrderTable.Location = new System.Drawing.Point(5, 31);
            this.ctrlOrderTable.Name = "ctrlOrderTable";
            this.ctrlOrderTable.RowHeadersWidth = 25;
            this.ctrlOrderTable.Size = new System.Drawing.Size(765, 119);
            this.ctrlOrderTable.TabIndex = 0;
            this.ctrlOrderTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlTable_DataError);
            this.ctrlOrderTable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctrlOrderTable_MouseUp);
            // 
            // orderNameColumn
            // 
            this.orderNameColumn.DataPropertyName = "ProdId";
            this.orderNameColumn.HeaderText = "Item";
            this.orderNameColumn.Name = "orderNameColumn";
            this.orderNameColumn.Width = 150;
            // 
            // orderDescriptionColumn
            // 
            this.orderDescriptionColumn.DataPropertyName = "Description";
            this.orderDescriptionColumn.HeaderText = "Description";
            this.orderDescriptionColumn.Name = "orderDescriptionColumn";
            this.orderDescriptionColumn.Width = 150;
            // 
            // orderQuantityColumn
            // 
            this.orderQuantityColumn.DataPropertyName = "QuantityStruct";
            this.orderQuantityColumn.HeaderText = "Quantity";
            this.orderQuantityColumn.Name = "orderQuantityColumn";
            this.orderQuantityColumn.Width = 100;
            this.orderQuantityColumn.CurrentTooltipNeeded += new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn.CurrentTooltipNeededHandler(this.CtrlDGVDropdownQuantityColumn_CurrentTooltipNeeded);
            // 
            // orderUnitPriceColumn
            // 
            this.orderUnitPriceColumn.DataPropertyName = "UnitPrice";
            this.orderUnitPriceColumn.HeaderText = "Unit Price";
            this.orderUnitPriceColumn.Name = "orderUnitPriceColumn";
            this.orderUnitPriceColumn.Width = 90;
            // 
            // orderDiscountColumn
            // 
            this.orderDiscountColumn.DataPropertyName = "DiscountStruct";
            this.orderDiscountColumn.HeaderText = "Discount";
            this.orderDiscountColumn.Name = "orderDiscountColumn";
            this.orderDiscountColumn.Width = 80;
            // 
            // orderSubTotalColumn
            // 
            this.orderSubTotalColumn.DataPropertyName = "SubTotal";
            this.orderSubTotalColumn.HeaderText = "Sub-Total";
            this.orderSubTotalColumn.Name = "orderSubTotalColumn";
            this.orderSubTotalColumn.ReadOnly = true;
            this.orderSubTotalColumn.Width = 90;
            // 
            // lblOrderRemarks
            // 
            this.lblOrderRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblOrderRemarks.AutoSize = true;
            this.lblOrderRemarks.Location = new System.Drawing.Point(5, 210);
            this.lblOrderRemarks.Name = "lblOrderRemarks";
            this.lblOrderRemarks.Text = "Remarks";
            // 
            // ctrlOrderRemarks
            // 
            this.ctrlOrderRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlOrderRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "OrderRemarks", true));
            this.ctrlOrderRemarks.Location = new System.Drawing.Point(110, 207);
            this.ctrlOrderRemarks.Multiline = true;
            this.ctrlOrderRemarks.Name = "ctrlOrderRemarks";
            this.ctrlOrderRemarks.Size = new System.Drawing.Size(330, 70);
            this.ctrlOrderRemarks.TabIndex = 1;
            // 
            // lblOrderSubTotal
            // 
            this.lblOrderSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderSubTotal.AutoSize = true;
            this.lblOrderSubTotal.Location = new System.Drawing.Point(540, 160);
            this.lblOrderSubTotal.Name = "lblOrderSubTotal";
            this.lblOrderSubTotal.Text = "Sub-Total";
            // 
            // ctrlOrderSubTotal
            // 
            this.ctrlOrderSubTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlOrderSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "OrderSubTotal", true));
            this.ctrlOrderSubTotal.Location = new System.Drawing.Point(620, 157);
            this.ctrlOrderSubTotal.Name = "ctrlOrderSubTotal";
            this.ctrlOrderSubTotal.ReadOnly = true;
            this.ctrlOrderSubTotal.Size = new System.Drawing.Size(150, 20);
            this.ctrlOrderSubTotal.TabIndex = 2;
            this.ctrlOrderSubTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOrderTax1
            // 
            this.lblOrderTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderTax1.AutoSize = true;
            this.lblOrderTax1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "Tax1Name", true));
            this.lblOrderTax1.Location = new System.Drawing.Point(540, 185);
            this.lblOrderTax1.Name = "lblOrderTax1";
            // 
            // ctrlOrderTax1
            // 
            this.ctrlOrderTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlOrderTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderTax1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "OrderTax1", true));
            this.ctrlOrderTax1.Location = new System.Drawing.Point(620, 182);
            this.ctrlOrderTax1.Name = "ctrlOrderTax1";
            this.ctrlOrderTax1.ReadOnly = true;
            this.ctrlOrderTax1.Size = new System.Drawing.Size(150, 20);
            this.ctrlOrderTax1.TabIndex = 5;
            this.ctrlOrderTax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOrderTax2
            // 
            this.lblOrderTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderTax2.AutoSize = true;
            this.lblOrderTax2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "Tax2Name", true));
            this.lblOrderTax2.Location = new System.Drawing.Point(540, 210);
            this.lblOrderTax2.Name = "lblOrderTax2";
            // 
            // ctrlOrderTax2
            // 
            this.ctrlOrderTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlOrderTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderTax2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "OrderTax2", true));
            this.ctrlOrderTax2.Location = new System.Drawing.Point(620, 207);
            this.ctrlOrderTax2.Name = "ctrlOrderTax2";
            this.ctrlOrderTax2.ReadOnly = true;
            this.ctrlOrderTax2.Size = new System.Drawing.Size(150, 20);
            this.ctrlOrderTax2.TabIndex = 6;
            this.ctrlOrderTax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOrderExtra
            // 
            this.lblOrderExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderExtra.AutoSize = true;
            this.lblOrderExtra.Location = new System.Drawing.Point(540, 235);
            this.lblOrderExtra.Name = "lblOrderExtra";
            this.lblOrderExtra.Text = "Freight";
            // 
            // ctrlOrderExtra
            // 
            this.ctrlOrderExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlOrderExtra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderExtra.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.salesOrderBindingSource, "OrderExtra", true));
            this.ctrlOrderExtra.DataBindings["NullableValue"].DataSourceNullValue = null;
            this.ctrlOrderExtra.Location = new System.Drawing.Point(620, 232);
            this.ctrlOrderExtra.Name = "ctrlOrderExtra";
            this.ctrlOrderExtra.Nullable = true;
            this.ctrlOrderExtra.Size = new System.Drawing.Size(150, 20);
            this.ctrlOrderExtra.TabIndex = 3;
            this.ctrlOrderExtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblOrderTotal
            // 
            this.lblOrderTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblOrderTotal.AutoSize = true;
            this.lblOrderTotal.Location = new System.Drawing.Point(540, 260);
            this.lblOrderTotal.Name = "lblOrderTotal";
            this.lblOrderTotal.Text = "Total";
            // 
            // ctrlOrderTotal
            // 
            this.ctrlOrderTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlOrderTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "OrderTotal", true));
            this.ctrlOrderTotal.Location = new System.Drawing.Point(620, 257);
            this.ctrlOrderTotal.Name = "ctrlOrderTotal";
            this.ctrlOrderTotal.ReadOnly = true;
            this.ctrlOrderTotal.Size = new System.Drawing.Size(150, 20);
            this.ctrlOrderTotal.TabIndex = 4;
            this.ctrlOrderTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlNoShippingComplete
            // 
            this.ctrlNoShippingComplete.Location = new System.Drawing.Point(5, 4);
            this.ctrlNoShippingComplete.Name = "ctrlNoShippingComplete";
            this.ctrlNoShippingComplete.Size = new System.Drawing.Size(90, 23);
            this.ctrlNoShippingComplete.TabIndex = 7;
            this.ctrlNoShippingComplete.Text = "Complete";
            this.ctrlNoShippingComplete.UseVisualStyleBackColor = true;
            this.ctrlNoShippingComplete.Click += new System.EventHandler(this.ctrlNoShippingComplete_Click);
            // 
            // tabPagePick
            // 
            this.tabPagePick.BackColor = System.Drawing.Color.White;
            this.tabPagePick.Controls.Add(this.ctrlPickTable);
            this.tabPagePick.Controls.Add(this.lblPickRemarks);
            this.tabPagePick.Controls.Add(this.ctrlPickRemarks);
            this.tabPagePick.Controls.Add(this.ctrlQuickPick);
            this.tabPagePick.Location = new System.Drawing.Point(4, 22);
            this.tabPagePick.Name = "tabPagePick";
            this.tabPagePick.Size = new System.Drawing.Size(777, 289);
            this.tabPagePick.Text = "Pick";
            // 
            // ctrlPickTable
            // 
            this.ctrlPickTable.AllowUserToResizeRows = false;
            this.ctrlPickTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPickTable.AutoGenerateColumns = false;
            this.ctrlPickTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlPickTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.pickNameColumn,
            this.pickDescriptionColumn,
            this.pickQuantityColumn,
            this.pickLocationColumn,
            this.pickSublocationColumn});
            this.ctrlPickTable.DataSource = this.salesOrderPickLineListBindingSource;
            this.ctrlPickTable.Location = new System.Drawing.Point(5, 31);
            this.ctrlPickTable.Name = "ctrlPickTable";
            this.ctrlPickTable.RowHeadersWidth = 25;
            this.ctrlPickTable.Size = new System.Drawing.Size(765, 169);
            this.ctrlPickTable.TabIndex = 0;
            this.ctrlPickTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlTable_DataError);
            // 
            // pickNameColumn
            // 
            this.pickNameColumn.DataPropertyName = "ProdId";
            this.pickNameColumn.HeaderText = "Item";
            this.pickNameColumn.Name = "pickNameColumn";
            this.pickNameColumn.Width = 150;
            // 
            // pickDescriptionColumn
            // 
            this.pickDescriptionColumn.DataPropertyName = "Description";
            this.pickDescriptionColumn.HeaderText = "Description";
            this.pickDescriptionColumn.Name = "pickDescriptionColumn";
            this.pickDescriptionColumn.Width = 150;
            // 
            // pickQuantityColumn
            // 
            this.pickQuantityColumn.DataPropertyName = "QuantityStruct";
            this.pickQuantityColumn.HeaderText = "Quantity";
            this.pickQuantityColumn.LocationSourceProperty = "LocationId";
            this.pickQuantityColumn.Name = "pickQuantityColumn";
            this.pickQuantityColumn.Width = 100;
            // 
            // pickLocationColumn
            // 
            this.pickLocationColumn.DataPropertyName = "LocationId";
            this.pickLocationColumn.HeaderText = "Location";
            this.pickLocationColumn.Name = "pickLocationColumn";
            this.pickLocationColumn.Width = 130;
            // 
            // pickSublocationColumn
            // 
            this.pickSublocationColumn.DataPropertyName = "Sublocation";
            this.pickSublocationColumn.HeaderText = "Sublocation";
            this.pickSublocationColumn.Name = "pickSublocationColumn";
            this.pickSublocationColumn.Width = 110;
            // 
            // lblPickRemarks
            // 
            this.lblPickRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPickRemarks.AutoSize = true;
            this.lblPickRemarks.Location = new System.Drawing.Point(5, 210);
            this.lblPickRemarks.Name = "lblPickRemarks";
            this.lblPickRemarks.Text = "Picking Remarks";
            // 
            // ctrlPickRemarks
            // 
            this.ctrlPickRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlPickRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPickRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "PickingRemarks", true));
            this.ctrlPickRemarks.Location = new System.Drawing.Point(110, 207);
            this.ctrlPickRemarks.Multiline = true;
            this.ctrlPickRemarks.Name = "ctrlPickRemarks";
            this.ctrlPickRemarks.Size = new System.Drawing.Size(330, 70);
            this.ctrlPickRemarks.TabIndex = 1;
            // 
            // ctrlQuickPick
            // 
            this.ctrlQuickPick.Location = new System.Drawing.Point(5, 4);
            this.ctrlQuickPick.Name = "ctrlQuickPick";
            this.ctrlQuickPick.Size = new System.Drawing.Size(90, 23);
            this.ctrlQuickPick.TabIndex = 2;
            this.ctrlQuickPick.Text = "Auto Fill";
            this.ctrlQuickPick.UseVisualStyleBackColor = true;
            this.ctrlQuickPick.Click += new System.EventHandler(this.ctrlQuickPick_Click);
            // 
            // tabPagePack
            // 
            this.tabPagePack.BackColor = System.Drawing.Color.White;
            this.tabPagePack.Controls.Add(this.ctrlPackTable);
            this.tabPagePack.Controls.Add(this.lblPackRemarks);
            this.tabPagePack.Controls.Add(this.ctrlPackRemarks);
            this.tabPagePack.Controls.Add(this.ctrlQuickPack);
            this.tabPagePack.Location = new System.Drawing.Point(4, 22);
            this.tabPagePack.Name = "tabPagePack";
            this.tabPagePack.Size = new System.Drawing.Size(777, 289);
            this.tabPagePack.Text = "Pack";
            // 
            // ctrlPackTable
            // 
            this.ctrlPackTable.AllowUserToResizeRows = false;
            this.ctrlPackTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlPackTable.AutoGenerateColumns = false;
            this.ctrlPackTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlPackTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.packNameColumn,
            this.packDescriptionColumn,
            this.packQuantityColumn,
            this.packContainerNumberColumn});
            this.ctrlPackTable.DataSource = this.salesOrderPackLineListBindingSource;
            this.ctrlPackTable.Location = new System.Drawing.Point(5, 31);
            this.ctrlPackTable.Name = "ctrlPackTable";
            this.ctrlPackTable.RowHeadersWidth = 25;
            this.ctrlPackTable.Size = new System.Drawing.Size(765, 169);
            this.ctrlPackTable.TabIndex = 0;
            this.ctrlPackTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlTable_DataError);
            // 
            // packNameColumn
            // 
            this.packNameColumn.DataPropertyName = "ProdId";
            this.packNameColumn.HeaderText = "Item";
            this.packNameColumn.Name = "packNameColumn";
            this.packNameColumn.Width = 150;
            // 
            // packDescriptionColumn
            // 
            this.packDescriptionColumn.DataPropertyName = "Description";
            this.packDescriptionColumn.HeaderText = "Description";
            this.packDescriptionColumn.Name = "packDescriptionColumn";
            this.packDescriptionColumn.Width = 150;
            // 
            // packQuantityColumn
            // 
            this.packQuantityColumn.DataPropertyName = "QuantityStruct";
            this.packQuantityColumn.HeaderText = "Quantity";
            this.packQuantityColumn.Name = "packQuantityColumn";
            this.packQuantityColumn.Width = 100;
            // 
            // packContainerNumberColumn
            // 
            this.packContainerNumberColumn.DataPropertyName = "ContainerNumber";
            this.packContainerNumberColumn.HeaderText = "Container #";
            this.packContainerNumberColumn.Name = "packContainerNumberColumn";
            this.packContainerNumberColumn.Width = 110;
            // 
            // lblPackRemarks
            // 
            this.lblPackRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPackRemarks.AutoSize = true;
            this.lblPackRemarks.Location = new System.Drawing.Point(5, 210);
            this.lblPackRemarks.Name = "lblPackRemarks";
            this.lblPackRemarks.Text = "Packing Remarks";
            // 
            // ctrlPackRemarks
            // 
            this.ctrlPackRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlPackRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPackRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "PackingRemarks", true));
            this.ctrlPackRemarks.Location = new System.Drawing.Point(110, 207);
            this.ctrlPackRemarks.Multiline = true;
            this.ctrlPackRemarks.Name = "ctrlPackRemarks";
            this.ctrlPackRemarks.Size = new System.Drawing.Size(330, 70);
            this.ctrlPackRemarks.TabIndex = 1;
            // 
            // ctrlQuickPack
            // 
            this.ctrlQuickPack.Location = new System.Drawing.Point(5, 4);
            this.ctrlQuickPack.Name = "ctrlQuickPack";
            this.ctrlQuickPack.Size = new System.Drawing.Size(90, 23);
            this.ctrlQuickPack.TabIndex = 2;
            this.ctrlQuickPack.Text = "Auto Fill";
            this.ctrlQuickPack.UseVisualStyleBackColor = true;
            this.ctrlQuickPack.Click += new System.EventHandler(this.ctrlQuickPack_Click);
            // 
            // tabPageShip
            // 
            this.tabPageShip.BackColor = System.Drawing.Color.White;
            this.tabPageShip.Controls.Add(this.ctrlShipTable);
            this.tabPageShip.Controls.Add(this.lblShipRemarks);
            this.tabPageShip.Controls.Add(this.ctrlShipRemarks);
            this.tabPageShip.Controls.Add(this.ctrlQuickShip);
            this.tabPageShip.Location = new System.Drawing.Point(4, 22);
            this.tabPageShip.Name = "tabPageShip";
            this.tabPageShip.Size = new System.Drawing.Size(777, 289);
            this.tabPageShip.Text = "Ship";
            // 
            // ctrlShipTable
            // 
            this.ctrlShipTable.AllowUserToResizeRows = false;
            this.ctrlShipTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlShipTable.AutoGenerateColumns = false;
            this.ctrlShipTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlShipTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.shipContainerNumbersColumn,
            this.shipCarrierColumn,
            this.shipDateColumn,
            this.shipTrackingNumberColumn,
            this.shipIsShippedColumn});
            this.ctrlShipTable.DataSource = this.salesOrderShipLineListBindingSource;
            this.ctrlShipTable.Location = new System.Drawing.Point(5, 31);
            this.ctrlShipTable.Name = "ctrlShipTable";
            this.ctrlShipTable.RowHeadersWidth = 25;
            this.ctrlShipTable.Size = new System.Drawing.Size(765, 169);
            this.ctrlShipTable.TabIndex = 0;
            this.ctrlShipTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlTable_DataError);
            // 
            // shipContainerNumbersColumn
            // 
            this.shipContainerNumbersColumn.DataPropertyName = "ContainerNumbersString";
            this.shipContainerNumbersColumn.HeaderText = "Container #";
            this.shipContainerNumbersColumn.Name = "shipContainerNumbersColumn";
            this.shipContainerNumbersColumn.Width = 150;
            // 
            // shipCarrierColumn
            // 
            this.shipCarrierColumn.DataPropertyName = "Carrier";
            this.shipCarrierColumn.HeaderText = "Carrier";
            this.shipCarrierColumn.Name = "shipCarrierColumn";
            this.shipCarrierColumn.Width = 120;
            // 
            // shipDateColumn
            // 
            this.shipDateColumn.DataPropertyName = "ShippedDate";
            this.shipDateColumn.HeaderText = "Date Shipped";
            this.shipDateColumn.Name = "shipDateColumn";
            this.shipDateColumn.Width = 100;
            // 
            // shipTrackingNumberColumn
            // 
            this.shipTrackingNumberColumn.DataPropertyName = "TrackingNumber";
            this.shipTrackingNumberColumn.HeaderText = "Tracking #";
            this.shipTrackingNumberColumn.Name = "shipTrackingNumberColumn";
            this.shipTrackingNumberColumn.Width = 130;
            // 
            // shipIsShippedColumn
            // 
            this.shipIsShippedColumn.HeaderText = "Ship";
            this.shipIsShippedColumn.Name = "shipIsShippedColumn";
            this.shipIsShippedColumn.Text = "Ship";
            this.shipIsShippedColumn.Width = 80;
            // 
            // lblShipRemarks
            // 
            this.lblShipRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblShipRemarks.AutoSize = true;
            this.lblShipRemarks.Location = new System.Drawing.Point(5, 210);
            this.lblShipRemarks.Name = "lblShipRemarks";
            this.lblShipRemarks.Text = "Shipping Remarks";
            // 
            // ctrlShipRemarks
            // 
            this.ctrlShipRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlShipRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlShipRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "ShippingRemarks", true));
            this.ctrlShipRemarks.Location = new System.Drawing.Point(110, 207);
            this.ctrlShipRemarks.Multiline = true;
            this.ctrlShipRemarks.Name = "ctrlShipRemarks";
            this.ctrlShipRemarks.Size = new System.Drawing.Size(330, 70);
            this.ctrlShipRemarks.TabIndex = 1;
            // 
            // ctrlQuickShip
            // 
            this.ctrlQuickShip.Location = new System.Drawing.Point(5, 4);
            this.ctrlQuickShip.Name = "ctrlQuickShip";
            this.ctrlQuickShip.Size = new System.Drawing.Size(90, 23);
            this.ctrlQuickShip.TabIndex = 2;
            this.ctrlQuickShip.Text = "Auto Fill";
            this.ctrlQuickShip.UseVisualStyleBackColor = true;
            this.ctrlQuickShip.Click += new System.EventHandler(this.ctrlQuickShip_Click);
            // 
            // tabPageInvoice
            // 
            this.tabPageInvoice.BackColor = System.Drawing.Color.White;
            this.tabPageInvoice.Controls.Add(this.ctrlInvoiceTable);
            this.tabPageInvoice.Controls.Add(this.lblInvoiceRemarks);
            this.tabPageInvoice.Controls.Add(this.ctrlInvoiceRemarks);
            this.tabPageInvoice.Controls.Add(this.lblInvoiceTotal);
            this.tabPageInvoice.Controls.Add(this.ctrlInvoiceTotal);
            this.tabPageInvoice.Controls.Add(this.lblAmountPaid);
            this.tabPageInvoice.Controls.Add(this.ctrlAmountPaid);
            this.tabPageInvoice.Controls.Add(this.lblInvoiceBalance);
            this.tabPageInvoice.Controls.Add(this.ctrlInvoiceBalance);
            this.tabPageInvoice.Controls.Add(this.lblPaymentMethod);
            this.tabPageInvoice.Controls.Add(this.ctrlPaymentMethod);
            this.tabPageInvoice.Controls.Add(this.lblInvoicedDate);
            this.tabPageInvoice.Controls.Add(this.ctrlInvoicedDate);
            this.tabPageInvoice.Controls.Add(this.lblDueDate);
            this.tabPageInvoice.Controls.Add(this.ctrlDueDate);
            this.tabPageInvoice.Controls.Add(this.lblDatePaid);
            this.tabPageInvoice.Controls.Add(this.ctrlDatePaid);
            this.tabPageInvoice.Controls.Add(this.lblInvoiceExtra);
            this.tabPageInvoice.Controls.Add(this.ctrlInvoiceExtra);
            this.tabPageInvoice.Controls.Add(this.ctrlQuickInvoice);
            this.tabPageInvoice.Controls.Add(this.ctrlPaid);
            this.tabPageInvoice.Controls.Add(this.ctrlAutoInvoice);
            this.tabPageInvoice.Location = new System.Drawing.Point(4, 22);
            this.tabPageInvoice.Name = "tabPageInvoice";
            this.tabPageInvoice.Size = new System.Drawing.Size(777, 289);
            this.tabPageInvoice.Text = "Invoice";
            // 
            // ctrlInvoiceTable
            // 
            this.ctrlInvoiceTable.AllowUserToResizeRows = false;
            this.ctrlInvoiceTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlInvoiceTable.AutoGenerateColumns = false;
            this.ctrlInvoiceTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlInvoiceTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.invoiceNameColumn,
            this.invoiceDescriptionColumn,
            this.invoiceQuantityColumn,
            this.invoiceUnitPriceColumn,
            this.invoiceDiscountColumn,
            this.invoiceSubTotalColumn});
            this.ctrlInvoiceTable.DataSource = this.salesOrderInvoiceLineListBindingSource;
            this.ctrlInvoiceTable.Location = new System.Drawing.Point(5, 31);
            this.ctrlInvoiceTable.Name = "ctrlInvoiceTable";
            this.ctrlInvoiceTable.RowHeadersWidth = 25;
            this.ctrlInvoiceTable.Size = new System.Drawing.Size(765, 119);
            this.ctrlInvoiceTable.TabIndex = 0;
            this.ctrlInvoiceTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlTable_DataError);
            // 
            // invoiceNameColumn
            // 
            this.invoiceNameColumn.DataPropertyName = "ProdId";
            this.invoiceNameColumn.HeaderText = "Item";
            this.invoiceNameColumn.Name = "invoiceNameColumn";
            this.invoiceNameColumn.Width = 150;
            // 
            // invoiceDescriptionColumn
            // 
            this.invoiceDescriptionColumn.DataPropertyName = "Description";
            this.invoiceDescriptionColumn.HeaderText = "Description";
            this.invoiceDescriptionColumn.Name = "invoiceDescriptionColumn";
            this.invoiceDescriptionColumn.Width = 150;
            // 
            // invoiceQuantityColumn
            // 
            this.invoiceQuantityColumn.DataPropertyName = "QuantityStruct";
            this.invoiceQuantityColumn.HeaderText = "Quantity";
            this.invoiceQuantityColumn.Name = "invoiceQuantityColumn";
            this.invoiceQuantityColumn.Width = 100;
            // 
            // invoiceUnitPriceColumn
            // 
            this.invoiceUnitPriceColumn.DataPropertyName = "UnitPrice";
            this.invoiceUnitPriceColumn.HeaderText = "Unit Price";
            this.invoiceUnitPriceColumn.Name = "invoiceUnitPriceColumn";
            this.invoiceUnitPriceColumn.Width = 90;
            // 
            // invoiceDiscountColumn
            // 
            this.invoiceDiscountColumn.DataPropertyName = "DiscountStruct";
            this.invoiceDiscountColumn.HeaderText = "Discount";
            this.invoiceDiscountColumn.Name = "invoiceDiscountColumn";
            this.invoiceDiscountColumn.Width = 80;
            // 
            // invoiceSubTotalColumn
            // 
            this.invoiceSubTotalColumn.DataPropertyName = "SubTotal";
            this.invoiceSubTotalColumn.HeaderText = "Sub-Total";
            this.invoiceSubTotalColumn.Name = "invoiceSubTotalColumn";
            this.invoiceSubTotalColumn.ReadOnly = true;
            this.invoiceSubTotalColumn.Width = 90;
            // 
            // lblInvoiceRemarks
            // 
            this.lblInvoiceRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInvoiceRemarks.AutoSize = true;
            this.lblInvoiceRemarks.Location = new System.Drawing.Point(5, 210);
            this.lblInvoiceRemarks.Name = "lblInvoiceRemarks";
            this.lblInvoiceRemarks.Text = "Remarks";
            // 
            // ctrlInvoiceRemarks
            // 
            this.ctrlInvoiceRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlInvoiceRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlInvoiceRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "InvoiceRemarks", true));
            this.ctrlInvoiceRemarks.Location = new System.Drawing.Point(110, 207);
            this.ctrlInvoiceRemarks.Multiline = true;
            this.ctrlInvoiceRemarks.Name = "ctrlInvoiceRemarks";
            this.ctrlInvoiceRemarks.Size = new System.Drawing.Size(330, 70);
            this.ctrlInvoiceRemarks.TabIndex = 1;
            // 
            // lblInvoiceTotal
            // 
            this.lblInvoiceTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvoiceTotal.AutoSize = true;
            this.lblInvoiceTotal.Location = new System.Drawing.Point(540, 210);
            this.lblInvoiceTotal.Name = "lblInvoiceTotal";
            this.lblInvoiceTotal.Text = "Total";
            // 
            // ctrlInvoiceTotal
            // 
            this.ctrlInvoiceTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlInvoiceTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlInvoiceTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "InvoiceTotal", true));
            this.ctrlInvoiceTotal.Location = new System.Drawing.Point(620, 207);
            this.ctrlInvoiceTotal.Name = "ctrlInvoiceTotal";
            this.ctrlInvoiceTotal.ReadOnly = true;
            this.ctrlInvoiceTotal.Size = new System.Drawing.Size(150, 20);
            this.ctrlInvoiceTotal.TabIndex = 2;
            this.ctrlInvoiceTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblAmountPaid
            // 
            this.lblAmountPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAmountPaid.AutoSize = true;
            this.lblAmountPaid.Location = new System.Drawing.Point(540, 235);
            this.lblAmountPaid.Name = "lblAmountPaid";
            this.lblAmountPaid.Text = "Paid";
            // 
            // ctrlAmountPaid
            // 
            this.ctrlAmountPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlAmountPaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlAmountPaid.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "AmountPaid", true));
            this.ctrlAmountPaid.Location = new System.Drawing.Point(620, 232);
            this.ctrlAmountPaid.Name = "ctrlAmountPaid";
            this.ctrlAmountPaid.Size = new System.Drawing.Size(150, 20);
            this.ctrlAmountPaid.TabIndex = 3;
            this.ctrlAmountPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblInvoiceBalance
            // 
            this.lblInvoiceBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvoiceBalance.AutoSize = true;
            this.lblInvoiceBalance.Location = new System.Drawing.Point(540, 260);
            this.lblInvoiceBalance.Name = "lblInvoiceBalance";
            this.lblInvoiceBalance.Text = "Balance";
            // 
            // ctrlInvoiceBalance
            // 
            this.ctrlInvoiceBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlInvoiceBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlInvoiceBalance.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "InvoiceBalance", true));
            this.ctrlInvoiceBalance.Location = new System.Drawing.Point(620, 257);
            this.ctrlInvoiceBalance.Name = "ctrlInvoiceBalance";
            this.ctrlInvoiceBalance.ReadOnly = true;
            this.ctrlInvoiceBalance.Size = new System.Drawing.Size(150, 20);
            this.ctrlInvoiceBalance.TabIndex = 4;
            this.ctrlInvoiceBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblPaymentMethod.AutoSize = true;
            this.lblPaymentMethod.Location = new System.Drawing.Point(5, 160);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Text = "Payment Method";
            // 
            // ctrlPaymentMethod
            // 
            this.ctrlPaymentMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlPaymentMethod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "PaymentMethod", true));
            this.ctrlPaymentMethod.Location = new System.Drawing.Point(110, 157);
            this.ctrlPaymentMethod.Name = "ctrlPaymentMethod";
            this.ctrlPaymentMethod.Size = new System.Drawing.Size(150, 21);
            this.ctrlPaymentMethod.TabIndex = 7;
            // 
            // lblInvoicedDate
            // 
            this.lblInvoicedDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblInvoicedDate.AutoSize = true;
            this.lblInvoicedDate.Location = new System.Drawing.Point(5, 185);
            this.lblInvoicedDate.Name = "lblInvoicedDate";
            this.lblInvoicedDate.Text = "Invoice Date";
            // 
            // ctrlInvoicedDate
            // 
            this.ctrlInvoicedDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlInvoicedDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "InvoicedDate", true));
            this.ctrlInvoicedDate.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlInvoicedDate.Location = new System.Drawing.Point(110, 182);
            this.ctrlInvoicedDate.Name = "ctrlInvoicedDate";
            this.ctrlInvoicedDate.Size = new System.Drawing.Size(150, 21);
            this.ctrlInvoicedDate.TabIndex = 8;
            // 
            // lblDueDate
            // 
            this.lblDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDueDate.AutoSize = true;
            this.lblDueDate.Location = new System.Drawing.Point(280, 160);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Text = "Due Date";
            // 
            // ctrlDueDate
            // 
            this.ctrlDueDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlDueDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "DueDate", true));
            this.ctrlDueDate.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlDueDate.Location = new System.Drawing.Point(360, 157);
            this.ctrlDueDate.Name = "ctrlDueDate";
            this.ctrlDueDate.Size = new System.Drawing.Size(150, 21);
            this.ctrlDueDate.TabIndex = 9;
            // 
            // lblDatePaid
            // 
            this.lblDatePaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblDatePaid.AutoSize = true;
            this.lblDatePaid.Location = new System.Drawing.Point(280, 185);
            this.lblDatePaid.Name = "lblDatePaid";
            this.lblDatePaid.Text = "Date Paid";
            // 
            // ctrlDatePaid
            // 
            this.ctrlDatePaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlDatePaid.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "DatePaid", true));
            this.ctrlDatePaid.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlDatePaid.Location = new System.Drawing.Point(360, 182);
            this.ctrlDatePaid.Name = "ctrlDatePaid";
            this.ctrlDatePaid.Size = new System.Drawing.Size(150, 21);
            this.ctrlDatePaid.TabIndex = 10;
            // 
            // lblInvoiceExtra
            // 
            this.lblInvoiceExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblInvoiceExtra.AutoSize = true;
            this.lblInvoiceExtra.Location = new System.Drawing.Point(540, 185);
            this.lblInvoiceExtra.Name = "lblInvoiceExtra";
            this.lblInvoiceExtra.Text = "Freight";
            // 
            // ctrlInvoiceExtra
            // 
            this.ctrlInvoiceExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlInvoiceExtra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlInvoiceExtra.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.salesOrderBindingSource, "InvoiceExtra", true));
            this.ctrlInvoiceExtra.DataBindings["NullableValue"].DataSourceNullValue = null;
            this.ctrlInvoiceExtra.Location = new System.Drawing.Point(620, 182);
            this.ctrlInvoiceExtra.Name = "ctrlInvoiceExtra";
            this.ctrlInvoiceExtra.Nullable = true;
            this.ctrlInvoiceExtra.Size = new System.Drawing.Size(150, 20);
            this.ctrlInvoiceExtra.TabIndex = 11;
            this.ctrlInvoiceExtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlAutoInvoice
            // 
            this.ctrlAutoInvoice.AutoSize = true;
            this.ctrlAutoInvoice.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.salesOrderBindingSource, "AutoInvoice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ctrlAutoInvoice.Location = new System.Drawing.Point(200, 8);
            this.ctrlAutoInvoice.Name = "ctrlAutoInvoice";
            this.ctrlAutoInvoice.TabIndex = 12;
            this.ctrlAutoInvoice.Text = "Auto Invoice";
            this.ctrlAutoInvoice.UseVisualStyleBackColor = true;
            this.ctrlAutoInvoice.Click += new System.EventHandler(this.ctrlAutoInvoice_Click);
            // 
            // ctrlQuickInvoice
            // 
            this.ctrlQuickInvoice.Location = new System.Drawing.Point(5, 4);
            this.ctrlQuickInvoice.Name = "ctrlQuickInvoice";
            this.ctrlQuickInvoice.Size = new System.Drawing.Size(90, 23);
            this.ctrlQuickInvoice.TabIndex = 5;
            this.ctrlQuickInvoice.Text = "Auto Fill";
            this.ctrlQuickInvoice.UseVisualStyleBackColor = true;
            this.ctrlQuickInvoice.Click += new System.EventHandler(this.ctrlQuickInvoice_Click);
            // 
            // ctrlPaid
            // 
            this.ctrlPaid.Location = new System.Drawing.Point(100, 4);
            this.ctrlPaid.Name = "ctrlPaid";
            this.ctrlPaid.Size = new System.Drawing.Size(90, 23);
            this.ctrlPaid.TabIndex = 6;
            this.ctrlPaid.Text = "Pay";
            this.ctrlPaid.UseVisualStyleBackColor = true;
            this.ctrlPaid.Click += new System.EventHandler(this.ctrlPaid_Click);
            // 
            // tabPageReturn
            // 
            this.tabPageReturn.BackColor = System.Drawing.Color.White;
            this.tabPageReturn.Controls.Add(this.ctrlReturnTable);
            this.tabPageReturn.Controls.Add(this.lblReturnRemarks);
            this.tabPageReturn.Controls.Add(this.ctrlReturnRemarks);
            this.tabPageReturn.Controls.Add(this.lblReturnTotal);
            this.tabPageReturn.Controls.Add(this.ctrlReturnTotal);
            this.tabPageReturn.Controls.Add(this.lblReturnDate);
            this.tabPageReturn.Controls.Add(this.ctrlReturnDate);
            this.tabPageReturn.Controls.Add(this.lblReturnExtra);
            this.tabPageReturn.Controls.Add(this.ctrlReturnExtra);
            this.tabPageReturn.Controls.Add(this.lblReturnFee);
            this.tabPageReturn.Controls.Add(this.ctrlReturnFee);
            this.tabPageReturn.Controls.Add(this.lblReturnRefunded);
            this.tabPageReturn.Controls.Add(this.ctrlReturnRefunded);
            this.tabPageReturn.Controls.Add(this.lblReturnCredit);
            this.tabPageReturn.Controls.Add(this.ctrlReturnCredit);
            this.tabPageReturn.Controls.Add(this.ctrlRefund);
            this.tabPageReturn.Location = new System.Drawing.Point(4, 22);
            this.tabPageReturn.Name = "tabPageReturn";
            this.tabPageReturn.Size = new System.Drawing.Size(777, 289);
            this.tabPageReturn.Text = "Return";
            // 
            // ctrlReturnTable
            // 
            this.ctrlReturnTable.AllowUserToResizeRows = false;
            this.ctrlReturnTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlReturnTable.AutoGenerateColumns = false;
            this.ctrlReturnTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlReturnTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.returnNameColumn,
            this.returnDescriptionColumn,
            this.returnQuantityColumn,
            this.returnUnitPriceColumn,
            this.returnDiscountColumn,
            this.returnSubTotalColumn});
            this.ctrlReturnTable.DataSource = this.salesOrderReturnLineListBindingSource;
            this.ctrlReturnTable.Location = new System.Drawing.Point(5, 31);
            this.ctrlReturnTable.Name = "ctrlReturnTable";
            this.ctrlReturnTable.RowHeadersWidth = 25;
            this.ctrlReturnTable.Size = new System.Drawing.Size(765, 119);
            this.ctrlReturnTable.TabIndex = 0;
            this.ctrlReturnTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlTable_DataError);
            // 
            // returnNameColumn
            // 
            this.returnNameColumn.DataPropertyName = "ProdId";
            this.returnNameColumn.HeaderText = "Item";
            this.returnNameColumn.Name = "returnNameColumn";
            this.returnNameColumn.Width = 150;
            // 
            // returnDescriptionColumn
            // 
            this.returnDescriptionColumn.DataPropertyName = "Description";
            this.returnDescriptionColumn.HeaderText = "Description";
            this.returnDescriptionColumn.Name = "returnDescriptionColumn";
            this.returnDescriptionColumn.Width = 150;
            // 
            // returnQuantityColumn
            // 
            this.returnQuantityColumn.DataPropertyName = "QuantityStruct";
            this.returnQuantityColumn.HeaderText = "Quantity";
            this.returnQuantityColumn.Name = "returnQuantityColumn";
            this.returnQuantityColumn.Width = 100;
            // 
            // returnUnitPriceColumn
            // 
            this.returnUnitPriceColumn.DataPropertyName = "UnitPrice";
            this.returnUnitPriceColumn.HeaderText = "Unit Price";
            this.returnUnitPriceColumn.Name = "returnUnitPriceColumn";
            this.returnUnitPriceColumn.Width = 90;
            // 
            // returnDiscountColumn
            // 
            this.returnDiscountColumn.DataPropertyName = "DiscountStruct";
            this.returnDiscountColumn.HeaderText = "Discount";
            this.returnDiscountColumn.Name = "returnDiscountColumn";
            this.returnDiscountColumn.Width = 80;
            // 
            // returnSubTotalColumn
            // 
            this.returnSubTotalColumn.DataPropertyName = "SubTotal";
            this.returnSubTotalColumn.HeaderText = "Sub-Total";
            this.returnSubTotalColumn.Name = "returnSubTotalColumn";
            this.returnSubTotalColumn.ReadOnly = true;
            this.returnSubTotalColumn.Width = 90;
            // 
            // lblReturnRemarks
            // 
            this.lblReturnRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReturnRemarks.AutoSize = true;
            this.lblReturnRemarks.Location = new System.Drawing.Point(5, 210);
            this.lblReturnRemarks.Name = "lblReturnRemarks";
            this.lblReturnRemarks.Text = "Return Remarks";
            // 
            // ctrlReturnRemarks
            // 
            this.ctrlReturnRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlReturnRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "ReturnRemarks", true));
            this.ctrlReturnRemarks.Location = new System.Drawing.Point(110, 207);
            this.ctrlReturnRemarks.Multiline = true;
            this.ctrlReturnRemarks.Name = "ctrlReturnRemarks";
            this.ctrlReturnRemarks.Size = new System.Drawing.Size(330, 70);
            this.ctrlReturnRemarks.TabIndex = 1;
            // 
            // lblReturnTotal
            // 
            this.lblReturnTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReturnTotal.AutoSize = true;
            this.lblReturnTotal.Location = new System.Drawing.Point(540, 185);
            this.lblReturnTotal.Name = "lblReturnTotal";
            this.lblReturnTotal.Text = "Total";
            // 
            // ctrlReturnTotal
            // 
            this.ctrlReturnTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlReturnTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "ReturnTotal", true));
            this.ctrlReturnTotal.Location = new System.Drawing.Point(620, 182);
            this.ctrlReturnTotal.Name = "ctrlReturnTotal";
            this.ctrlReturnTotal.ReadOnly = true;
            this.ctrlReturnTotal.Size = new System.Drawing.Size(150, 20);
            this.ctrlReturnTotal.TabIndex = 2;
            this.ctrlReturnTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblReturnDate
            // 
            this.lblReturnDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblReturnDate.AutoSize = true;
            this.lblReturnDate.Location = new System.Drawing.Point(5, 160);
            this.lblReturnDate.Name = "lblReturnDate";
            this.lblReturnDate.Text = "Return Date";
            // 
            // ctrlReturnDate
            // 
            this.ctrlReturnDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlReturnDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "ReturnDate", true));
            this.ctrlReturnDate.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlReturnDate.Location = new System.Drawing.Point(110, 157);
            this.ctrlReturnDate.Name = "ctrlReturnDate";
            this.ctrlReturnDate.Size = new System.Drawing.Size(150, 21);
            this.ctrlReturnDate.TabIndex = 4;
            // 
            // lblReturnExtra
            // 
            this.lblReturnExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReturnExtra.AutoSize = true;
            this.lblReturnExtra.Location = new System.Drawing.Point(540, 160);
            this.lblReturnExtra.Name = "lblReturnExtra";
            this.lblReturnExtra.Text = "Freight";
            // 
            // ctrlReturnExtra
            // 
            this.ctrlReturnExtra.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlReturnExtra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnExtra.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.salesOrderBindingSource, "ReturnExtra", true));
            this.ctrlReturnExtra.DataBindings["NullableValue"].DataSourceNullValue = null;
            this.ctrlReturnExtra.Location = new System.Drawing.Point(620, 157);
            this.ctrlReturnExtra.Name = "ctrlReturnExtra";
            this.ctrlReturnExtra.Nullable = true;
            this.ctrlReturnExtra.Size = new System.Drawing.Size(150, 20);
            this.ctrlReturnExtra.TabIndex = 5;
            this.ctrlReturnExtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblReturnFee
            // 
            this.lblReturnFee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReturnFee.AutoSize = true;
            this.lblReturnFee.Location = new System.Drawing.Point(540, 210);
            this.lblReturnFee.Name = "lblReturnFee";
            this.lblReturnFee.Text = "Fee";
            // 
            // ctrlReturnFee
            // 
            this.ctrlReturnFee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlReturnFee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnFee.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "ReturnFee", true));
            this.ctrlReturnFee.Location = new System.Drawing.Point(620, 207);
            this.ctrlReturnFee.Name = "ctrlReturnFee";
            this.ctrlReturnFee.Size = new System.Drawing.Size(150, 20);
            this.ctrlReturnFee.TabIndex = 6;
            this.ctrlReturnFee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblReturnRefunded
            // 
            this.lblReturnRefunded.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReturnRefunded.AutoSize = true;
            this.lblReturnRefunded.Location = new System.Drawing.Point(540, 235);
            this.lblReturnRefunded.Name = "lblReturnRefunded";
            this.lblReturnRefunded.Text = "Refunded";
            // 
            // ctrlReturnRefunded
            // 
            this.ctrlReturnRefunded.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlReturnRefunded.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnRefunded.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "ReturnRefunded", true));
            this.ctrlReturnRefunded.Location = new System.Drawing.Point(620, 232);
            this.ctrlReturnRefunded.Name = "ctrlReturnRefunded";
            this.ctrlReturnRefunded.Size = new System.Drawing.Size(150, 20);
            this.ctrlReturnRefunded.TabIndex = 7;
            this.ctrlReturnRefunded.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblReturnCredit
            // 
            this.lblReturnCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReturnCredit.AutoSize = true;
            this.lblReturnCredit.Location = new System.Drawing.Point(540, 260);
            this.lblReturnCredit.Name = "lblReturnCredit";
            this.lblReturnCredit.Text = "Credit";
            // 
            // ctrlReturnCredit
            // 
            this.ctrlReturnCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlReturnCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnCredit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "ReturnCredit", true));
            this.ctrlReturnCredit.Location = new System.Drawing.Point(620, 257);
            this.ctrlReturnCredit.Name = "ctrlReturnCredit";
            this.ctrlReturnCredit.ReadOnly = true;
            this.ctrlReturnCredit.Size = new System.Drawing.Size(150, 20);
            this.ctrlReturnCredit.TabIndex = 8;
            this.ctrlReturnCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlRefund
            // 
            this.ctrlRefund.Location = new System.Drawing.Point(5, 4);
            this.ctrlRefund.Name = "ctrlRefund";
            this.ctrlRefund.Size = new System.Drawing.Size(90, 23);
            this.ctrlRefund.TabIndex = 3;
            this.ctrlRefund.Text = "Refund";
            this.ctrlRefund.UseVisualStyleBackColor = true;
            this.ctrlRefund.Click += new System.EventHandler(this.ctrlRefund_Click);
            // 
            // tabPageRestock
            // 
            this.tabPageRestock.BackColor = System.Drawing.Color.White;
            this.tabPageRestock.Controls.Add(this.ctrlRestockTable);
            this.tabPageRestock.Controls.Add(this.lblRestockRemarks);
            this.tabPageRestock.Controls.Add(this.ctrlRestockRemarks);
            this.tabPageRestock.Controls.Add(this.ctrlRestockAll);
            this.tabPageRestock.Location = new System.Drawing.Point(4, 22);
            this.tabPageRestock.Name = "tabPageRestock";
            this.tabPageRestock.Size = new System.Drawing.Size(777, 289);
            this.tabPageRestock.Text = "Restock";
            // 
            // ctrlRestockTable
            // 
            this.ctrlRestockTable.AllowUserToResizeRows = false;
            this.ctrlRestockTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlRestockTable.AutoGenerateColumns = false;
            this.ctrlRestockTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlRestockTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.restockNameColumn,
            this.restockDescriptionColumn,
            this.restockQuantityColumn,
            this.restockLocationColumn,
            this.restockSublocationColumn,
            this.restockHasRestockedColumn});
            this.ctrlRestockTable.DataSource = this.salesOrderRestockLineListBindingSource;
            this.ctrlRestockTable.Location = new System.Drawing.Point(5, 31);
            this.ctrlRestockTable.Name = "ctrlRestockTable";
            this.ctrlRestockTable.RowHeadersWidth = 25;
            this.ctrlRestockTable.Size = new System.Drawing.Size(765, 169);
            this.ctrlRestockTable.TabIndex = 0;
            this.ctrlRestockTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlTable_DataError);
            // 
            // restockNameColumn
            // 
            this.restockNameColumn.DataPropertyName = "ProdId";
            this.restockNameColumn.HeaderText = "Item";
            this.restockNameColumn.Name = "restockNameColumn";
            this.restockNameColumn.Width = 150;
            // 
            // restockDescriptionColumn
            // 
            this.restockDescriptionColumn.DataPropertyName = "Description";
            this.restockDescriptionColumn.HeaderText = "Description";
            this.restockDescriptionColumn.Name = "restockDescriptionColumn";
            this.restockDescriptionColumn.Width = 150;
            // 
            // restockQuantityColumn
            // 
            this.restockQuantityColumn.DataPropertyName = "QuantityStruct";
            this.restockQuantityColumn.HeaderText = "Quantity";
            this.restockQuantityColumn.LocationSourceProperty = "LocationId";
            this.restockQuantityColumn.Name = "restockQuantityColumn";
            this.restockQuantityColumn.Width = 100;
            // 
            // restockLocationColumn
            // 
            this.restockLocationColumn.DataPropertyName = "LocationId";
            this.restockLocationColumn.HeaderText = "Location";
            this.restockLocationColumn.Name = "restockLocationColumn";
            this.restockLocationColumn.Width = 130;
            // 
            // restockSublocationColumn
            // 
            this.restockSublocationColumn.DataPropertyName = "Sublocation";
            this.restockSublocationColumn.HeaderText = "Sublocation";
            this.restockSublocationColumn.Name = "restockSublocationColumn";
            this.restockSublocationColumn.Width = 110;
            // 
            // restockHasRestockedColumn
            // 
            this.restockHasRestockedColumn.HeaderText = "Restock";
            this.restockHasRestockedColumn.Name = "restockHasRestockedColumn";
            this.restockHasRestockedColumn.Text = "Restock";
            this.restockHasRestockedColumn.Width = 80;
            // 
            // lblRestockRemarks
            // 
            this.lblRestockRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblRestockRemarks.AutoSize = true;
            this.lblRestockRemarks.Location = new System.Drawing.Point(5, 210);
            this.lblRestockRemarks.Name = "lblRestockRemarks";
            this.lblRestockRemarks.Text = "Restock Remarks";
            // 
            // ctrlRestockRemarks
            // 
            this.ctrlRestockRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlRestockRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlRestockRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "RestockRemarks", true));
            this.ctrlRestockRemarks.Location = new System.Drawing.Point(110, 207);
            this.ctrlRestockRemarks.Multiline = true;
            this.ctrlRestockRemarks.Name = "ctrlRestockRemarks";
            this.ctrlRestockRemarks.Size = new System.Drawing.Size(330, 70);
            this.ctrlRestockRemarks.TabIndex = 1;
            // 
            // ctrlRestockAll
            // 
            this.ctrlRestockAll.Location = new System.Drawing.Point(5, 4);
            this.ctrlRestockAll.Name = "ctrlRestockAll";
            this.ctrlRestockAll.Size = new System.Drawing.Size(90, 23);
            this.ctrlRestockAll.TabIndex = 2;
            this.ctrlRestockAll.Text = "Restock All";
            this.ctrlRestockAll.UseVisualStyleBackColor = true;
            this.ctrlRestockAll.Click += new System.EventHandler(this.ctrlRestockAll_Click);
            // 
            // tabPageSWOrder
            // 
            this.tabPageSWOrder.BackColor = System.Drawing.Color.White;
            this.tabPageSWOrder.Controls.Add(this.ctrlSWOrderTable);
            this.tabPageSWOrder.Controls.Add(this.lblSWRemarks);
            this.tabPageSWOrder.Controls.Add(this.ctrlSWRemarks);
            this.tabPageSWOrder.Controls.Add(this.lblSWTotal);
            this.tabPageSWOrder.Controls.Add(this.ctrlSWTotal);
            this.tabPageSWOrder.Controls.Add(this.lblSWPaid);
            this.tabPageSWOrder.Controls.Add(this.ctrlSWPaid);
            this.tabPageSWOrder.Controls.Add(this.lblSWTax1);
            this.tabPageSWOrder.Controls.Add(this.ctrlSWTax1);
            this.tabPageSWOrder.Controls.Add(this.lblSWTax2);
            this.tabPageSWOrder.Controls.Add(this.ctrlSWTax2);
            this.tabPageSWOrder.Controls.Add(this.lblSWBalance);
            this.tabPageSWOrder.Controls.Add(this.ctrlSWBalance);
            this.tabPageSWOrder.Controls.Add(this.ctrlSWComplete);
            this.tabPageSWOrder.Controls.Add(this.ctrlSWPay);
            this.tabPageSWOrder.Controls.Add(this.ctrlSWCompleteAndPay);
            this.tabPageSWOrder.Location = new System.Drawing.Point(4, 22);
            this.tabPageSWOrder.Name = "tabPageSWOrder";
            this.tabPageSWOrder.Size = new System.Drawing.Size(777, 289);
            this.tabPageSWOrder.Text = "Order";
            // 
            // ctrlSWOrderTable
            // 
            this.ctrlSWOrderTable.AllowUserToResizeRows = false;
            this.ctrlSWOrderTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlSWOrderTable.AutoGenerateColumns = false;
            this.ctrlSWOrderTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlSWOrderTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.swOrderNameColumn,
            this.swOrderDescriptionColumn,
            this.swOrderQuantityColumn,
            this.swOrderUnitPriceColumn,
            this.swOrderDiscountColumn,
            this.swOrderSubTotalColumn});
            this.ctrlSWOrderTable.DataSource = this.salesOrderLineListBindingSource;
            this.ctrlSWOrderTable.Location = new System.Drawing.Point(5, 31);
            this.ctrlSWOrderTable.Name = "ctrlSWOrderTable";
            this.ctrlSWOrderTable.RowHeadersWidth = 25;
            this.ctrlSWOrderTable.Size = new System.Drawing.Size(765, 119);
            this.ctrlSWOrderTable.TabIndex = 0;
            this.ctrlSWOrderTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlTable_DataError);
            this.ctrlSWOrderTable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.ctrlOrderTable_MouseUp);
            // 
            // swOrderNameColumn
            // 
            this.swOrderNameColumn.DataPropertyName = "ProdId";
            this.swOrderNameColumn.HeaderText = "Item";
            this.swOrderNameColumn.Name = "swOrderNameColumn";
            this.swOrderNameColumn.Width = 150;
            // 
            // swOrderDescriptionColumn
            // 
            this.swOrderDescriptionColumn.DataPropertyName = "Description";
            this.swOrderDescriptionColumn.HeaderText = "Description";
            this.swOrderDescriptionColumn.Name = "swOrderDescriptionColumn";
            this.swOrderDescriptionColumn.Width = 150;
            // 
            // swOrderQuantityColumn
            // 
            this.swOrderQuantityColumn.DataPropertyName = "QuantityStruct";
            this.swOrderQuantityColumn.HeaderText = "Quantity";
            this.swOrderQuantityColumn.Name = "swOrderQuantityColumn";
            this.swOrderQuantityColumn.Width = 100;
            this.swOrderQuantityColumn.CurrentTooltipNeeded += new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn.CurrentTooltipNeededHandler(this.CtrlDGVDropdownQuantityColumn_CurrentTooltipNeeded);
            // 
            // swOrderUnitPriceColumn
            // 
            this.swOrderUnitPriceColumn.DataPropertyName = "UnitPrice";
            this.swOrderUnitPriceColumn.HeaderText = "Unit Price";
            this.swOrderUnitPriceColumn.Name = "swOrderUnitPriceColumn";
            this.swOrderUnitPriceColumn.Width = 90;
            // 
            // swOrderDiscountColumn
            // 
            this.swOrderDiscountColumn.DataPropertyName = "DiscountStruct";
            this.swOrderDiscountColumn.HeaderText = "Discount";
            this.swOrderDiscountColumn.Name = "swOrderDiscountColumn";
            this.swOrderDiscountColumn.Width = 80;
            // 
            // swOrderSubTotalColumn
            // 
            this.swOrderSubTotalColumn.DataPropertyName = "SubTotal";
            this.swOrderSubTotalColumn.HeaderText = "Sub-Total";
            this.swOrderSubTotalColumn.Name = "swOrderSubTotalColumn";
            this.swOrderSubTotalColumn.ReadOnly = true;
            this.swOrderSubTotalColumn.Width = 90;
            // 
            // lblSWRemarks
            // 
            this.lblSWRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lblSWRemarks.AutoSize = true;
            this.lblSWRemarks.Location = new System.Drawing.Point(5, 210);
            this.lblSWRemarks.Name = "lblSWRemarks";
            this.lblSWRemarks.Text = "Remarks";
            // 
            // ctrlSWRemarks
            // 
            this.ctrlSWRemarks.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ctrlSWRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "OrderRemarks", true));
            this.ctrlSWRemarks.Location = new System.Drawing.Point(110, 207);
            this.ctrlSWRemarks.Multiline = true;
            this.ctrlSWRemarks.Name = "ctrlSWRemarks";
            this.ctrlSWRemarks.Size = new System.Drawing.Size(330, 70);
            this.ctrlSWRemarks.TabIndex = 1;
            // 
            // lblSWTotal
            // 
            this.lblSWTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSWTotal.AutoSize = true;
            this.lblSWTotal.Location = new System.Drawing.Point(540, 210);
            this.lblSWTotal.Name = "lblSWTotal";
            this.lblSWTotal.Text = "Total";
            // 
            // ctrlSWTotal
            // 
            this.ctrlSWTotal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlSWTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "OrderTotal", true));
            this.ctrlSWTotal.Location = new System.Drawing.Point(620, 207);
            this.ctrlSWTotal.Name = "ctrlSWTotal";
            this.ctrlSWTotal.ReadOnly = true;
            this.ctrlSWTotal.Size = new System.Drawing.Size(150, 20);
            this.ctrlSWTotal.TabIndex = 2;
            this.ctrlSWTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWPaid
            // 
            this.lblSWPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSWPaid.AutoSize = true;
            this.lblSWPaid.Location = new System.Drawing.Point(540, 235);
            this.lblSWPaid.Name = "lblSWPaid";
            this.lblSWPaid.Text = "Paid";
            // 
            // ctrlSWPaid
            // 
            this.ctrlSWPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlSWPaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWPaid.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "AmountPaid", true));
            this.ctrlSWPaid.Location = new System.Drawing.Point(620, 232);
            this.ctrlSWPaid.Name = "ctrlSWPaid";
            this.ctrlSWPaid.Size = new System.Drawing.Size(150, 20);
            this.ctrlSWPaid.TabIndex = 3;
            this.ctrlSWPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWTax1
            // 
            this.lblSWTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSWTax1.AutoSize = true;
            this.lblSWTax1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "Tax1Name", true));
            this.lblSWTax1.Location = new System.Drawing.Point(540, 160);
            this.lblSWTax1.Name = "lblSWTax1";
            // 
            // ctrlSWTax1
            // 
            this.ctrlSWTax1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlSWTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWTax1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "OrderTax1", true));
            this.ctrlSWTax1.Location = new System.Drawing.Point(620, 157);
            this.ctrlSWTax1.Name = "ctrlSWTax1";
            this.ctrlSWTax1.ReadOnly = true;
            this.ctrlSWTax1.Size = new System.Drawing.Size(150, 20);
            this.ctrlSWTax1.TabIndex = 4;
            this.ctrlSWTax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWTax2
            // 
            this.lblSWTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSWTax2.AutoSize = true;
            this.lblSWTax2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.salesOrderBindingSource, "Tax2Name", true));
            this.lblSWTax2.Location = new System.Drawing.Point(540, 185);
            this.lblSWTax2.Name = "lblSWTax2";
            // 
            // ctrlSWTax2
            // 
            this.ctrlSWTax2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlSWTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWTax2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "OrderTax2", true));
            this.ctrlSWTax2.Location = new System.Drawing.Point(620, 182);
            this.ctrlSWTax2.Name = "ctrlSWTax2";
            this.ctrlSWTax2.ReadOnly = true;
            this.ctrlSWTax2.Size = new System.Drawing.Size(150, 20);
            this.ctrlSWTax2.TabIndex = 5;
            this.ctrlSWTax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWBalance
            // 
            this.lblSWBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblSWBalance.AutoSize = true;
            this.lblSWBalance.Location = new System.Drawing.Point(540, 260);
            this.lblSWBalance.Name = "lblSWBalance";
            this.lblSWBalance.Text = "Balance";
            // 
            // ctrlSWBalance
            // 
            this.ctrlSWBalance.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlSWBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWBalance.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.salesOrderBindingSource, "SWBalance", true));
            this.ctrlSWBalance.Location = new System.Drawing.Point(620, 257);
            this.ctrlSWBalance.Name = "ctrlSWBalance";
            this.ctrlSWBalance.ReadOnly = true;
            this.ctrlSWBalance.Size = new System.Drawing.Size(150, 20);
            this.ctrlSWBalance.TabIndex = 9;
            this.ctrlSWBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlSWComplete
            // 
            this.ctrlSWComplete.Location = new System.Drawing.Point(5, 4);
            this.ctrlSWComplete.Name = "ctrlSWComplete";
            this.ctrlSWComplete.Size = new System.Drawing.Size(90, 23);
            this.ctrlSWComplete.TabIndex = 6;
            this.ctrlSWComplete.Text = "Complete";
            this.ctrlSWComplete.UseVisualStyleBackColor = true;
            this.ctrlSWComplete.Click += new System.EventHandler(this.ctrlSWComplete_Click);
            // 
            // ctrlSWPay
            // 
            this.ctrlSWPay.Location = new System.Drawing.Point(100, 4);
            this.ctrlSWPay.Name = "ctrlSWPay";
            this.ctrlSWPay.Size = new System.Drawing.Size(90, 23);
            this.ctrlSWPay.TabIndex = 7;
            this.ctrlSWPay.Text = "Pay";
            this.ctrlSWPay.UseVisualStyleBackColor = true;
            this.ctrlSWPay.Click += new System.EventHandler(this.ctrlPaid_Click);
            // 
            // ctrlSWCompleteAndPay
            // 
            this.ctrlSWCompleteAndPay.Location = new System.Drawing.Point(195, 4);
            this.ctrlSWCompleteAndPay.Name = "ctrlSWCompleteAndPay";
            this.ctrlSWCompleteAndPay.Size = new System.Drawing.Size(110, 23);
            this.ctrlSWCompleteAndPay.TabIndex = 8;
            this.ctrlSWCompleteAndPay.Text = "Complete and Pay";
            this.ctrlSWCompleteAndPay.UseVisualStyleBackColor = true;
            this.ctrlSWCompleteAndPay.Click += new System.EventHandler(this.ctrlSWCompleteAndPay_Click);
            // 
            // CtrlSalesOrderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlToptoolbarSplitPanel);
            this.Name = "CtrlSalesOrderForm";
            this.Size = new System.Drawing.Size(800, 640);
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderLineListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderPickLineListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderPackLineListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderShipLineListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderInvoiceLineListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderReturnLineListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesOrderRestockLineListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlOrderTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPickTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPackTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlShipTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlInvoiceTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReturnTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlRestockTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlSWOrderTable)).EndInit();
            this.ctrlToptoolbarSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.Panel1.PerformLayout();
            this.ctrlToptoolbarSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.ResumeLayout(false);
            this.ctrlFormToolbar.ResumeLayout(false);
            this.ctrlFormToolbar.PerformLayout();
            this.menuOutOfStock.ResumeLayout(false);
            this.tabPageOrder.ResumeLayout(false);
            this.tabPageOrder.PerformLayout();
            this.tabPagePick.ResumeLayout(false);
            this.tabPagePick.PerformLayout();
            this.tabPagePack.ResumeLayout(false);
            this.tabPagePack.PerformLayout();
            this.tabPageShip.ResumeLayout(false);
            this.tabPageShip.PerformLayout();
            this.tabPageInvoice.ResumeLayout(false);
            this.tabPageInvoice.PerformLayout();
            this.tabPageReturn.ResumeLayout(false);
            this.tabPageReturn.PerformLayout();
            this.tabPageRestock.ResumeLayout(false);
            this.tabPageRestock.PerformLayout();
            this.tabPageSWOrder.ResumeLayout(false);
            this.tabPageSWOrder.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.ctrlMainOrderPanel.ResumeLayout(false);
            this.ctrlMainOrderPanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Owns the binding sources and the out-of-stock context menu, because they are created
        /// with it as their container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Its DataSource is set to the SalesOrder type, so it carries only the schema until an
        /// object is supplied. Every header field, remark box, total and tax label on all tabs
        /// binds to it, so replacing its data refreshes the whole form at once.
        /// </summary>
        private System.Windows.Forms.BindingSource salesOrderBindingSource;
        /// <summary>
        /// Feeds both ctrlOrderTable and ctrlSWOrderTable. A line added or edited in one grid
        /// therefore shows in the other, and both share its current position.
        /// </summary>
        private System.Windows.Forms.BindingSource salesOrderLineListBindingSource;
        /// <summary>
        /// Each of these sources is typed to its own line class and feeds exactly one grid. None
        /// takes salesOrderBindingSource as its DataSource here, so their lists do not follow the
        /// order's current item through this layout alone.
        /// </summary>
        private System.Windows.Forms.BindingSource salesOrderPickLineListBindingSource;
        private System.Windows.Forms.BindingSource salesOrderPackLineListBindingSource;
        private System.Windows.Forms.BindingSource salesOrderShipLineListBindingSource;
        private System.Windows.Forms.BindingSource salesOrderInvoiceLineListBindingSource;
        private System.Windows.Forms.BindingSource salesOrderReturnLineListBindingSource;
        private System.Windows.Forms.BindingSource salesOrderRestockLineListBindingSource;
        /// <summary>
        /// Horizontal split with Panel1 fixed, the splitter locked at 25 pixels and a minimum of
        /// 23. The toolbar keeps its height when the control resizes, and Panel2 takes the rest.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlToptoolbarSplitPanel;
        private System.Windows.Forms.ToolStrip ctrlFormToolbar;
        private System.Windows.Forms.ToolStripButton bttnNew;
        private System.Windows.Forms.ToolStripButton bttnSave;
        /// <summary>
        /// The main part raises ButtonClick and a dropdown choice raises ItemClickedEvent, and each
        /// is wired to its own handler.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlToolbarPrintBttn bttnPrint;
        /// <summary>
        /// Its last two items reuse createWorkOrderToolStripMenuItem_Click and
        /// splitOrderByPickedToolStripMenuItem_Click, the same handlers as the out-of-stock menu.
        /// Each action therefore runs the same code from either menu.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton bttnCopy;
        private System.Windows.Forms.ToolStripMenuItem copyOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createPOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createDropshipPOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createWorkOrderInCopyToolStripMenuItem;
        private Renrenex.Rapid.Base.BindableToolStripMenuItem splitOrderByPickedInCopyToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton bttnVersions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        /// <summary>
        /// The Show Stickies item and its separator start hidden, so at first the dropdown offers
        /// only Add Sticky.
        /// </summary>
        private System.Windows.Forms.ToolStripSplitButton bttnSticky;
        private System.Windows.Forms.ToolStripMenuItem addStickyToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparatorShowHideStickies;
        private System.Windows.Forms.ToolStripMenuItem showHideStickiesToolStripMenuItem;
        /// <summary>
        /// Right-aligned, so it stays at the far end of the toolbar however wide the control
        /// becomes.
        /// </summary>
        private System.Windows.Forms.ToolStripButton bttnClose;
        /// <summary>
        /// Hidden dropdown holding New and Save items that carry the Ctrl+N and Ctrl+S shortcut
        /// keys. The visible bttnNew and bttnSave buttons are wired to separate click handlers.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createBackOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitOrderByPickedToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createBackOrderPOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createWorkOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createWorkOrderAllToolStripMenuItem;
        /// <summary>
        /// AutoScroll panel filling Panel2. Header controls sit at absolute pixel positions, and
        /// AutoScaleMode is None, so nothing rescales with font or DPI. Only the tab control is
        /// anchored on all four sides, so only it grows with the panel.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlMainOrderPanel;
        /// <summary>
        /// No control's ContextMenuStrip is set to it here, so its five back-order and work-order
        /// items appear only when the menu is shown from code.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip menuOutOfStock;
        private System.Windows.Forms.Label lblCustomer;
        /// <summary>
        /// Bound with OnPropertyChanged, so CustomerId is written to the order as soon as Value
        /// changes. The plain text fields write back only on validation.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlDropdownHostCustomer ctrlCustomer;
        private System.Windows.Forms.Label lblContact;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlContact;
        private System.Windows.Forms.Label lblPhone;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlPhone;
        private System.Windows.Forms.Label lblSalesRep;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlSalesRep;
        private System.Windows.Forms.Label lblPONumber;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlPONumber;
        private System.Windows.Forms.Label lblOrderNumber;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlOrderNumber;
        private System.Windows.Forms.Label lblOrderDate;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlOrderDate;
        private System.Windows.Forms.Label lblOrderStatus;
        /// <summary>
        /// Read-only and bound to StrOrderStatus, so the status appears as text the user cannot
        /// type over.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlOrderStatus;
        private System.Windows.Forms.Label lblLocation;
        /// <summary>
        /// Its binding sets DataSourceNullValue to null, so clearing the control writes null to
        /// LocationId instead of the Binding default of DBNull.Value. The optional dates, address
        /// types and freight amounts use the same setting.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlDropdownHostLocation ctrlLocation;
        private System.Windows.Forms.Label lblReqShipDate;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlReqShipDate;
        private System.Windows.Forms.Label lblPricingScheme;
        /// <summary>
        /// EntityType chooses which entity list the combo offers. SelectedValue carries the chosen
        /// id into PricingSchemeId, and the payment-terms and tax-scheme combos work the same way.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlPricingScheme;
        private System.Windows.Forms.Label lblPaymentTerms;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlPaymentTerms;
        private System.Windows.Forms.Label lblOrderTaxCode;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlOrderTaxCode;
        /// <summary>
        /// Placed at exactly the same location and size as ctrlCancelOrder, so whichever of the two
        /// is visible is the one the user sees.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlConvertToOrder;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlCancelOrder;
        private System.Windows.Forms.Label lblBillingAddress;
        /// <summary>
        /// Eight bindings map each address part to a Billing* property of the order.
        /// ctrlShippingAddress mirrors this with the Shipping* properties.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlAddress ctrlBillingAddress;
        private System.Windows.Forms.Label lblShippingAddress;
        private Renrenex.Rapid.Base.CtrlAddress ctrlShippingAddress;
        private System.Windows.Forms.Label lblCustom1;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom1;
        private System.Windows.Forms.Label lblCustom2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom2;
        private System.Windows.Forms.Label lblCustom3;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom3;
        /// <summary>
        /// Pages are added in workflow order, and SelectedIndex 0 opens the control on the first
        /// Order page.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlStyledTab tabControl1;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPageOrder;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPagePick;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPagePack;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPageShip;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPageInvoice;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPageReturn;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPageRestock;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPageSWOrder;
        /// <summary>
        /// AutoGenerateColumns is false, so only the six listed columns appear whatever properties
        /// SalesOrderLine exposes. All eight grids route DataError to ctrlTable_DataError. MouseUp
        /// is shared with ctrlSWOrderTable.
        /// </summary>
        private Renrenex.Rapid.Base.RenrenexDataGridView ctrlOrderTable;
        private Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn orderNameColumn;
        private Renrenex.Rapid.Base.CtrlDGVDescription orderDescriptionColumn;
        /// <summary>
        /// Its CurrentTooltipNeeded event goes to the same handler as swOrderQuantityColumn.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn orderQuantityColumn;
        private Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn orderUnitPriceColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn orderDiscountColumn;
        /// <summary>
        /// Read-only, as are the sub-total, tax and total boxes below the grid. On this tab only
        /// the freight amount and the lines stay editable.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn orderSubTotalColumn;
        private System.Windows.Forms.Label lblOrderRemarks;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlOrderRemarks;
        private System.Windows.Forms.Label lblOrderSubTotal;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlOrderSubTotal;
        /// <summary>
        /// Has no fixed Text. Its caption comes from the order's Tax1Name, and lblOrderTax2 takes
        /// Tax2Name the same way.
        /// </summary>
        private System.Windows.Forms.Label lblOrderTax1;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlOrderTax1;
        private System.Windows.Forms.Label lblOrderTax2;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlOrderTax2;
        private System.Windows.Forms.Label lblOrderExtra;
        /// <summary>
        /// Nullable, and bound through NullableValue with a null DataSourceNullValue, so a blank
        /// freight amount stays null in OrderExtra instead of becoming zero.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlOrderExtra;
        private System.Windows.Forms.Label lblOrderTotal;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlOrderTotal;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlNoShippingComplete;
        private Renrenex.Rapid.Base.RenrenexDataGridView ctrlPickTable;
        private Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn pickNameColumn;
        private Renrenex.Rapid.Base.CtrlDGVDescription pickDescriptionColumn;
        /// <summary>
        /// LocationSourceProperty names LocationId, the same property pickLocationColumn edits.
        /// This points the quantity dropdown at each line's location; restockQuantityColumn is set
        /// up the same way.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn pickQuantityColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownLocationColumn pickLocationColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownSublocationColumn pickSublocationColumn;
        private System.Windows.Forms.Label lblPickRemarks;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlPickRemarks;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlQuickPick;
        private Renrenex.Rapid.Base.RenrenexDataGridView ctrlPackTable;
        private Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn packNameColumn;
        private Renrenex.Rapid.Base.CtrlDGVDescription packDescriptionColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn packQuantityColumn;
        private Renrenex.Rapid.Base.CtrlDGVTextBoxColumn packContainerNumberColumn;
        private System.Windows.Forms.Label lblPackRemarks;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlPackRemarks;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlQuickPack;
        private Renrenex.Rapid.Base.RenrenexDataGridView ctrlShipTable;
        private Renrenex.Rapid.Base.CtrlDGVContainerNumbers shipContainerNumbersColumn;
        private Renrenex.Rapid.Base.CtrlDGVTextBoxColumn shipCarrierColumn;
        private Renrenex.Rapid.Base.CtrlDGVDateColumn shipDateColumn;
        private Renrenex.Rapid.Base.CtrlDGVTextBoxColumn shipTrackingNumberColumn;
        /// <summary>
        /// Has no DataPropertyName, so its cells are not bound to any SalesOrderShipLine property
        /// and the column shows its Text, "Ship". restockHasRestockedColumn follows the same
        /// pattern.
        /// </summary>
        private CtrlDGVShipOut shipIsShippedColumn;
        private System.Windows.Forms.Label lblShipRemarks;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlShipRemarks;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlQuickShip;
        private Renrenex.Rapid.Base.RenrenexDataGridView ctrlInvoiceTable;
        private Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn invoiceNameColumn;
        private Renrenex.Rapid.Base.CtrlDGVDescription invoiceDescriptionColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn invoiceQuantityColumn;
        private Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn invoiceUnitPriceColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn invoiceDiscountColumn;
        private Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn invoiceSubTotalColumn;
        private System.Windows.Forms.Label lblInvoiceRemarks;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlInvoiceRemarks;
        private System.Windows.Forms.Label lblInvoiceTotal;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlInvoiceTotal;
        private System.Windows.Forms.Label lblAmountPaid;
        /// <summary>
        /// Editable and bound to AmountPaid, unlike the read-only total and balance beside it.
        /// ctrlSWPaid edits the same property from the second Order page.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlAmountPaid;
        private System.Windows.Forms.Label lblInvoiceBalance;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlInvoiceBalance;
        private System.Windows.Forms.Label lblPaymentMethod;
        private Renrenex.Rapid.Base.CtrlReferenceTable ctrlPaymentMethod;
        private System.Windows.Forms.Label lblInvoicedDate;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlInvoicedDate;
        private System.Windows.Forms.Label lblDueDate;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlDueDate;
        private System.Windows.Forms.Label lblDatePaid;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlDatePaid;
        private System.Windows.Forms.Label lblInvoiceExtra;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlInvoiceExtra;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlQuickInvoice;
        /// <summary>
        /// Checked writes AutoInvoice with OnPropertyChanged, so the order flag flips on the click
        /// itself. ctrlAutoInvoice_Click is wired as well.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlAutoInvoice;
        /// <summary>
        /// Its ctrlPaid_Click handler is also wired to ctrlSWPay, so both Pay buttons run the same
        /// code.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlPaid;
        private Renrenex.Rapid.Base.RenrenexDataGridView ctrlReturnTable;
        private Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn returnNameColumn;
        private Renrenex.Rapid.Base.CtrlDGVDescription returnDescriptionColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn returnQuantityColumn;
        private Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn returnUnitPriceColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn returnDiscountColumn;
        private Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn returnSubTotalColumn;
        private System.Windows.Forms.Label lblReturnRemarks;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlReturnRemarks;
        private System.Windows.Forms.Label lblReturnTotal;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlReturnTotal;
        private System.Windows.Forms.Label lblReturnDate;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlReturnDate;
        private System.Windows.Forms.Label lblReturnExtra;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlReturnExtra;
        private System.Windows.Forms.Label lblReturnFee;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlReturnFee;
        private System.Windows.Forms.Label lblReturnRefunded;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlReturnRefunded;
        private System.Windows.Forms.Label lblReturnCredit;
        /// <summary>
        /// Read-only, while the fee and refunded amounts above it bind editable values. ReturnFee
        /// and ReturnRefunded use Value without Nullable, unlike the freight box.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlReturnCredit;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlRefund;
        private Renrenex.Rapid.Base.RenrenexDataGridView ctrlRestockTable;
        private Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn restockNameColumn;
        private Renrenex.Rapid.Base.CtrlDGVDescription restockDescriptionColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn restockQuantityColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownLocationColumn restockLocationColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownSublocationColumn restockSublocationColumn;
        private CtrlDGVRestock restockHasRestockedColumn;
        private System.Windows.Forms.Label lblRestockRemarks;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlRestockRemarks;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlRestockAll;
        /// <summary>
        /// Shares salesOrderLineListBindingSource, the DataError handler and the MouseUp handler
        /// with ctrlOrderTable. Its six columns match the first order grid's property names.
        /// </summary>
        private Renrenex.Rapid.Base.RenrenexDataGridView ctrlSWOrderTable;
        private Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn swOrderNameColumn;
        private Renrenex.Rapid.Base.CtrlDGVDescription swOrderDescriptionColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn swOrderQuantityColumn;
        private Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn swOrderUnitPriceColumn;
        private Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn swOrderDiscountColumn;
        private Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn swOrderSubTotalColumn;
        private System.Windows.Forms.Label lblSWRemarks;
        /// <summary>
        /// Bound to OrderRemarks, the same property as ctrlOrderRemarks, so both boxes edit one
        /// value.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlSWRemarks;
        private System.Windows.Forms.Label lblSWTotal;
        /// <summary>
        /// Bound to OrderTotal, and the two tax boxes below bind OrderTax1 and OrderTax2, as on the
        /// first Order page.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlSWTotal;
        private System.Windows.Forms.Label lblSWPaid;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlSWPaid;
        private System.Windows.Forms.Label lblSWTax1;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlSWTax1;
        private System.Windows.Forms.Label lblSWTax2;
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlSWTax2;
        private System.Windows.Forms.Label lblSWBalance;
        /// <summary>
        /// The only control bound to SWBalance. Like the other totals it is read-only.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlCurrency2 ctrlSWBalance;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlSWComplete;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlSWPay;
        /// <summary>
        /// Wider than the other page buttons at 110 pixels so its caption fits. It has its own
        /// handler rather than reusing the Complete or Pay handlers.
        /// </summary>
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlSWCompleteAndPay;
    }
}
