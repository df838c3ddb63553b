namespace Renrenex.Rapid.Module
{
    partial class CtrlPurchaseOrderForm
    {
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.purchaseOrderBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.purchaseOrderLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.purchaseOrderReceiveLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.purchaseOrderPaymentLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.purchaseOrderReturnLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.purchaseOrderUnstockLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.enumPurchaseOrderStatusBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.paymentTermsCacheListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.vendorListCacheListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.orderTaxCodeCacheListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.customFieldsBindingSource = new Renrenex.Rapid.Base.BindingSourceForPersistentObject(this.components);
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctrlErrorOrder = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctrlErrorReceive = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctrlErrorReturn = new System.Windows.Forms.ErrorProvider(this.components);
            this.ctrlErrorUnstock = new System.Windows.Forms.ErrorProvider(this.components);
            this.imageListForGreenRedLights = new System.Windows.Forms.ImageList(this.components);
            this.ctrlToptoolbarSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlFormToolbar = new System.Windows.Forms.ToolStrip();
            this.bttnNew = new System.Windows.Forms.ToolStripButton();
            this.bttnSave = new System.Windows.Forms.ToolStripButton();
            this.bttnPrint = new Renrenex.Rapid.Base.CtrlToolbarPrintBttn();
            this.purchaseOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receivingNoteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseInvoiceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.purchaseReturnToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnClose = new System.Windows.Forms.ToolStripButton();
            this.bttnCopy = new System.Windows.Forms.ToolStripSplitButton();
            this.duplicatePOToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createSOToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.bttnVersions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnAttachment = new System.Windows.Forms.ToolStripButton();
            this.bttnSticky = new System.Windows.Forms.ToolStripSplitButton();
            this.addStickyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparatorShowHideStickies = new System.Windows.Forms.ToolStripSeparator();
            this.showHideStickiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicatePOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createSOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hideStickiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addStickiesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlVendorAddressesStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctrlVendorVendorAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlShipToAddressesStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ctrlShipToCompanyAddress = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addNewReceivingAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.receiveInventoryMenuItem = new Renrenex.Rapid.Base.BindableToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.payMenuItem = new Renrenex.Rapid.Base.BindableToolStripMenuItem();
            this.ctrlMainOrderPanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label68 = new System.Windows.Forms.Label();
            this.ctrlVendor = new Renrenex.Rapid.Base.CtrlDropdownHostVendor();
            this.label63 = new System.Windows.Forms.Label();
            this.ctrlContact = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label64 = new System.Windows.Forms.Label();
            this.ctrlPhone = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label55 = new System.Windows.Forms.Label();
            this.ctrlVendorAddresses = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlVendorAddress = new Renrenex.Rapid.Base.CtrlAddress();
            this.label80 = new System.Windows.Forms.Label();
            this.ctrlOrderNumber = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.ctrlOrderDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlOrderStatus = new Renrenex.Rapid.Base.CtrlStyledComboBox();
            this.label81 = new System.Windows.Forms.Label();
            this.ctrlShipToAddresses = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlShipToAddress = new Renrenex.Rapid.Base.CtrlAddress();
            this.lblPaymentTerms = new System.Windows.Forms.Label();
            this.ctrlPaymentTerms = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.lblPONumber = new System.Windows.Forms.Label();
            this.ctrlPONumber = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblLocation = new System.Windows.Forms.Label();
            this.ctrlLocation = new Renrenex.Rapid.Base.CtrlDropdownHostLocation();
            this.lblCustom1 = new System.Windows.Forms.Label();
            this.ctrlCustom1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom2 = new System.Windows.Forms.Label();
            this.ctrlCustom2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustom3 = new System.Windows.Forms.Label();
            this.ctrlCustom3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblAutoInvoice = new System.Windows.Forms.Label();
            this.ctrlAutoInvoice = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.ctrlToggleShipping = new Renrenex.Rapid.Base.CtrlLinkLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.tabControl1 = new Renrenex.Rapid.Base.CtrlStyledTab();
            this.tabPageSWOrder = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPageOrder = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPageReceive = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPagePayment = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPageReturn = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPageUnstock = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.tabPageLessMore = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.ctrlSWOrderTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.swNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.swOrderDescriptionDataGridViewColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.swOrderVendorProductCodeColumn = new Renrenex.Rapid.Base.CtrlDGVTextBoxColumn();
            this.swOrderQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.swOrderUnitPriceColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.swOrderDiscountColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn();
            this.swOrderItemTaxCodeColumn = new Renrenex.Rapid.Base.CtrlDGVEntityComboBoxColumn();
            this.swOrderSubtotalColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.ctrlCustomPanel10 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.lblSWDueDate = new System.Windows.Forms.Label();
            this.ctrlSWDueDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.lblSWPaymentMethod = new System.Windows.Forms.Label();
            this.ctrlSWPaymentMethod = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.lblSWTaxingScheme = new System.Windows.Forms.Label();
            this.ctrlSWTaxingScheme = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.lblSWAncillaryCosts = new System.Windows.Forms.Label();
            this.ctrlSWAncillaryCosts = new Renrenex.Rapid.Base.CtrlDropdownHostPercentOrFixedAmount();
            this.lblSWCurrency = new System.Windows.Forms.Label();
            this.ctrlSWCurrency = new Renrenex.Rapid.Base.CtrlCurrencyId();
            this.lblSWExchangeRateLeft = new System.Windows.Forms.Label();
            this.ctrlSWExchangeRate = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlSWTotalCosts = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.label25 = new System.Windows.Forms.Label();
            this.lblSWReqShipDate = new System.Windows.Forms.Label();
            this.ctrlSWReqShipDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.lblSWRemarks = new System.Windows.Forms.Label();
            this.ctrlSWRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlReceiveAndPay = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlSWCancelOrder = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.label17 = new System.Windows.Forms.Label();
            this.ctrlSWSubtotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblSWTax1 = new System.Windows.Forms.Label();
            this.ctrlSWTax1 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblSWTax2 = new System.Windows.Forms.Label();
            this.ctrlSWTax2 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblSWFreight = new System.Windows.Forms.Label();
            this.ctrlSWFreight = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblSWTotal = new System.Windows.Forms.Label();
            this.ctrlSWTotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblSWPaid = new System.Windows.Forms.Label();
            this.ctrlSWPaid = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblSWBalance = new System.Windows.Forms.Label();
            this.ctrlSWBalance = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlSWEstimatedMetrics = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlOrderTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.orderNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.orderDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.orderVendorProductCodeColumn = new Renrenex.Rapid.Base.CtrlDGVTextBoxColumn();
            this.orderQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.orderUnitPriceColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.orderDiscountColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn();
            this.orderItemTaxCodeColumn = new Renrenex.Rapid.Base.CtrlDGVEntityComboBoxColumn();
            this.orderSubtotalColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.ctrlCustomPanel13 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.lblCarrier = new System.Windows.Forms.Label();
            this.ctrlCarrier = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.lblOrderTaxCode = new System.Windows.Forms.Label();
            this.ctrlOrderTaxCode = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.lblAncillaryCosts = new System.Windows.Forms.Label();
            this.ctrlAncillaryCosts = new Renrenex.Rapid.Base.CtrlDropdownHostPercentOrFixedAmount();
            this.lblOrderCurrency = new System.Windows.Forms.Label();
            this.ctrlOrderCurrency = new Renrenex.Rapid.Base.CtrlCurrencyId();
            this.lblExchangeRateLeft = new System.Windows.Forms.Label();
            this.ctrlExchangeRate = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlTotalCosts = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.label20 = new System.Windows.Forms.Label();
            this.lblReqShipDate = new System.Windows.Forms.Label();
            this.ctrlReqShipDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.lblOrderRemarks = new System.Windows.Forms.Label();
            this.ctrlOrderRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlQuickOrder = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlCompleteOrder = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlCancelOrder = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.label13 = new System.Windows.Forms.Label();
            this.ctrlOrderSubTotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label14 = new System.Windows.Forms.Label();
            this.ctrlOrderTax1 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlLblOrderTax2 = new System.Windows.Forms.Label();
            this.ctrlOrderTax2 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlLblOrderExtra = new System.Windows.Forms.Label();
            this.ctrlOrderExtra = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlLblOrderTotal = new System.Windows.Forms.Label();
            this.ctrlOrderTotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlOrderEstimatedMetrics = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlReceiveTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.receiveNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.receiveDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.receiveVendorProductCodeColumn = new Renrenex.Rapid.Base.CtrlDGVTextBoxColumn();
            this.receiveQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.receiveLocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownLocationColumn();
            this.receiveSublocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownSublocationColumn();
            this.receiveDateColumn = new Renrenex.Rapid.Base.CtrlDGVDateColumn();
            this.receiveIsReceivedColumn = new Renrenex.Rapid.Module.CtrlDGVReceive();
            this.label7 = new System.Windows.Forms.Label();
            this.ctrlReceiveRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlQuickReceive = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlReceiveAll = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlPaymentTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.paymentNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.paymentDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.paymentVendorProductCodeColumn = new Renrenex.Rapid.Base.CtrlDGVTextBoxColumn();
            this.paymentQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.paymentUnitPriceColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.paymentDiscountColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn();
            this.paymentItemTaxCodeColumn = new Renrenex.Rapid.Base.CtrlDGVEntityComboBoxColumn();
            this.paymentSubtotalColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.ctrlCustomPanel18 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.lblPaymentMethod = new System.Windows.Forms.Label();
            this.ctrlPaymentMethod = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.lblDueDate = new System.Windows.Forms.Label();
            this.ctrlDueDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.lblDatePaid = new System.Windows.Forms.Label();
            this.ctrlDatePaid = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.label21 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.ctrlPaymentRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlPaid = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.label9 = new System.Windows.Forms.Label();
            this.ctrlPaymentSubtotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label43 = new System.Windows.Forms.Label();
            this.ctrlPaymentTax1 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label40 = new System.Windows.Forms.Label();
            this.ctrlPaymentTax2 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblPaymentExtra = new System.Windows.Forms.Label();
            this.ctrlPaymentExtra = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label47 = new System.Windows.Forms.Label();
            this.ctrlPaymentTotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label36 = new System.Windows.Forms.Label();
            this.ctrlPaymentPaid = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label28 = new System.Windows.Forms.Label();
            this.ctrlPaymentBalance = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlPaymentEstimatedMetrics = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlReturnTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.returnNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.returnDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.returnVendorProductCodeColumn = new Renrenex.Rapid.Base.CtrlDGVTextBoxColumn();
            this.returnQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.returnUnitPriceColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.returnDiscountColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownPercentOrFixedAmountColumn();
            this.returnItemTaxCodeColumn = new Renrenex.Rapid.Base.CtrlDGVEntityComboBoxColumn();
            this.returnSubtotalColumn = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.ctrlCustomPanel20 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label35 = new System.Windows.Forms.Label();
            this.ctrlReturnDate = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.label22 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.ctrlReturnRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlQuickReturn = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlRefund = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.label30 = new System.Windows.Forms.Label();
            this.ctrlReturnSubtotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label18 = new System.Windows.Forms.Label();
            this.ctrlReturnTax1 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label12 = new System.Windows.Forms.Label();
            this.ctrlReturnTax2 = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.lblReturnExtra = new System.Windows.Forms.Label();
            this.ctrlReturnExtra = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label26 = new System.Windows.Forms.Label();
            this.ctrlReturnTotal = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label11 = new System.Windows.Forms.Label();
            this.ctrlReturnFee = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label15 = new System.Windows.Forms.Label();
            this.ctrlReturnRefunded = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlReturnCredit = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlReturnEstimatedMetrics = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlUnstockTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.unstockNameColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.unstockDescriptionColumn = new Renrenex.Rapid.Base.CtrlDGVDescription();
            this.unstockQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.unstockLocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownLocationColumn();
            this.unstockSublocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownSublocationColumn();
            this.unstockIsUnstockedColumn = new Renrenex.Rapid.Module.CtrlDGVUnstock();
            this.label8 = new System.Windows.Forms.Label();
            this.ctrlUnstockRemarks = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlQuickUnstock = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlUnstockAll = new Renrenex.Rapid.Base.CtrlStyledButton();
            // The binding sources are not put through BeginInit/EndInit: ending their init resets the
            // grids bound to them, whose row events need a record bound first.
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlErrorOrder)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlErrorReceive)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlErrorReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlErrorUnstock)).BeginInit();
            this.ctrlToptoolbarSplitPanel.Panel1.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.Panel2.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.SuspendLayout();
            this.ctrlFormToolbar.SuspendLayout();
            this.ctrlVendorAddressesStrip.SuspendLayout();
            this.ctrlShipToAddressesStrip.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.ctrlMainOrderPanel.SuspendLayout();
            this.ctrlCustomPanel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPageSWOrder.SuspendLayout();
            this.tabPageOrder.SuspendLayout();
            this.tabPageReceive.SuspendLayout();
            this.tabPagePayment.SuspendLayout();
            this.tabPageReturn.SuspendLayout();
            this.tabPageUnstock.SuspendLayout();
            this.tabPageLessMore.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlSWOrderTable)).BeginInit();
            this.ctrlCustomPanel10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlOrderTable)).BeginInit();
            this.ctrlCustomPanel13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReceiveTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPaymentTable)).BeginInit();
            this.ctrlCustomPanel18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReturnTable)).BeginInit();
            this.ctrlCustomPanel20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlUnstockTable)).BeginInit();
            this.SuspendLayout();
            // 
            // purchaseOrderBindingSource
            // 
            this.purchaseOrderBindingSource.DataSource = typeof(PurchaseOrder);
            // 
            // purchaseOrderLineListBindingSource
            // 
            this.purchaseOrderLineListBindingSource.DataSource = typeof(PurchaseOrderLine);
            // 
            // purchaseOrderReceiveLineListBindingSource
            // 
            this.purchaseOrderReceiveLineListBindingSource.DataSource = typeof(PurchaseOrderReceiveLine);
            // 
            // purchaseOrderPaymentLineListBindingSource
            // 
            this.purchaseOrderPaymentLineListBindingSource.DataSource = typeof(PurchaseOrderPaymentLine);
            // 
            // purchaseOrderReturnLineListBindingSource
            // 
            this.purchaseOrderReturnLineListBindingSource.DataSource = typeof(PurchaseOrderReturnLine);
            // 
            // purchaseOrderUnstockLineListBindingSource
            // 
            this.purchaseOrderUnstockLineListBindingSource.DataSource = typeof(PurchaseOrderUnstockLine);
            // 
            // enumPurchaseOrderStatusBindingSource
            // 
            this.enumPurchaseOrderStatusBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
            // 
            // paymentTermsCacheListBindingSource
            // 
            this.paymentTermsCacheListBindingSource.DataSource = typeof(PaymentTermsCacheObject);
            // 
            // vendorListCacheListBindingSource
            // 
            this.vendorListCacheListBindingSource.DataSource = typeof(VendorListCacheObject);
            // 
            // orderTaxCodeCacheListBindingSource
            // 
            this.orderTaxCodeCacheListBindingSource.DataSource = typeof(OrderTaxCodeCacheObject);
            // 
            // customFieldsBindingSource
            // 
            this.customFieldsBindingSource.DataSource = typeof(CustomFields);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.purchaseOrderBindingSource;
            // 
            // ctrlErrorOrder
            // 
            this.ctrlErrorOrder.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.ctrlErrorOrder.ContainerControl = this;
            // 
            // ctrlErrorReceive
            // 
            this.ctrlErrorReceive.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.ctrlErrorReceive.ContainerControl = this;
            // 
            // ctrlErrorReturn
            // 
            this.ctrlErrorReturn.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.ctrlErrorReturn.ContainerControl = this;
            // 
            // ctrlErrorUnstock
            // 
            this.ctrlErrorUnstock.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.ctrlErrorUnstock.ContainerControl = this;
            // 
            // imageListForGreenRedLights
            // 
            this.imageListForGreenRedLights.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageListForGreenRedLights.ImageSize = new System.Drawing.Size(16, 16);
            this.imageListForGreenRedLights.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListForGreenRedLights.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.BlankPlaceHolder);
            this.imageListForGreenRedLights.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.i600_light_red_16);
            this.imageListForGreenRedLights.Images.Add(global::Renrenex.Rapid.Base.Properties.Resources.i600_light_green_16);
            // 
            // ctrlToptoolbarSplitPanel
            // 
            this.ctrlToptoolbarSplitPanel.Panel1.Controls.Add(this.ctrlFormToolbar);
            this.ctrlToptoolbarSplitPanel.Panel2.Controls.Add(this.ctrlMainOrderPanel);
            this.ctrlToptoolbarSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlToptoolbarSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlToptoolbarSplitPanel.IsSplitterFixed = true;
            this.ctrlToptoolbarSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlToptoolbarSplitPanel.Name = "ctrlToptoolbarSplitPanel";
            this.ctrlToptoolbarSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ctrlToptoolbarSplitPanel.Panel1MinSize = 23;
            this.ctrlToptoolbarSplitPanel.Size = new System.Drawing.Size(900, 720);
            this.ctrlToptoolbarSplitPanel.SplitterDistance = 25;
            this.ctrlToptoolbarSplitPanel.SplitterWidth = 1;
            this.ctrlToptoolbarSplitPanel.TabIndex = 0;
            // 
            // ctrlFormToolbar
            // 
            this.ctrlFormToolbar.BackColor = System.Drawing.Color.Transparent;
            this.ctrlFormToolbar.GripMargin = new System.Windows.Forms.Padding(0);
            this.ctrlFormToolbar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ctrlFormToolbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bttnNew,
            this.bttnSave,
            this.bttnPrint,
            this.toolStripSeparator1,
            this.bttnClose,
            this.bttnCopy,
            this.bttnVersions,
            this.toolStripSeparator2,
            this.bttnAttachment,
            this.bttnSticky,
            this.toolStripSeparator6,
            this.toolStripDropDownButton1});
            this.ctrlFormToolbar.Location = new System.Drawing.Point(0, 0);
            this.ctrlFormToolbar.Name = "ctrlFormToolbar";
            this.ctrlFormToolbar.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlFormToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlFormToolbar.Size = new System.Drawing.Size(900, 25);
            this.ctrlFormToolbar.TabIndex = 0;
            this.ctrlFormToolbar.Text = "toolStrip1";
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
            this.bttnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.purchaseOrderToolStripMenuItem,
            this.receivingNoteToolStripMenuItem,
            this.purchaseInvoiceToolStripMenuItem,
            this.purchaseReturnToolStripMenuItem});
            this.bttnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnPrint.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
            this.bttnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnPrint.Name = "bttnPrint";
            this.bttnPrint.Text = "Print";
            this.bttnPrint.ButtonClick += new System.EventHandler(this.bttnPrint_ButtonClick);
            this.bttnPrint.ItemClickedEvent += new System.EventHandler(this.bttnPrint_ItemClickedEvent);
            // 
            // purchaseOrderToolStripMenuItem
            // 
            this.purchaseOrderToolStripMenuItem.Name = "purchaseOrderToolStripMenuItem";
            this.purchaseOrderToolStripMenuItem.Text = "Purchase Order";
            // 
            // receivingNoteToolStripMenuItem
            // 
            this.receivingNoteToolStripMenuItem.Name = "receivingNoteToolStripMenuItem";
            this.receivingNoteToolStripMenuItem.Text = "Receiving Note";
            // 
            // purchaseInvoiceToolStripMenuItem
            // 
            this.purchaseInvoiceToolStripMenuItem.Name = "purchaseInvoiceToolStripMenuItem";
            this.purchaseInvoiceToolStripMenuItem.Text = "Purchase Invoice";
            // 
            // purchaseReturnToolStripMenuItem
            // 
            this.purchaseReturnToolStripMenuItem.Name = "purchaseReturnToolStripMenuItem";
            this.purchaseReturnToolStripMenuItem.Text = "Purchase Return";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            // 
            // bttnClose
            // 
            this.bttnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bttnClose.AutoToolTip = false;
            this.bttnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnClose.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
            this.bttnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnClose.Name = "bttnClose";
            this.bttnClose.Text = "Close";
            this.bttnClose.Click += new System.EventHandler(this.bttnClose_Click);
            // 
            // bttnCopy
            // 
            this.bttnCopy.AutoToolTip = false;
            this.bttnCopy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.duplicatePOToolStripMenuItem1,
            this.createSOToolStripMenuItem1});
            this.bttnCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnCopy.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
            this.bttnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnCopy.Name = "bttnCopy";
            this.bttnCopy.Text = "Copy";
            this.bttnCopy.ButtonClick += new System.EventHandler(this.bttnCopy_ButtonClick);
            // 
            // duplicatePOToolStripMenuItem1
            // 
            this.duplicatePOToolStripMenuItem1.Name = "duplicatePOToolStripMenuItem1";
            this.duplicatePOToolStripMenuItem1.Text = "Duplicate Order";
            this.duplicatePOToolStripMenuItem1.Click += new System.EventHandler(this.duplicatePOToolStripMenuItem_Click);
            // 
            // createSOToolStripMenuItem1
            // 
            this.createSOToolStripMenuItem1.Name = "createSOToolStripMenuItem1";
            this.createSOToolStripMenuItem1.Text = "Create Sales Order";
            this.createSOToolStripMenuItem1.Click += new System.EventHandler(this.createSOToolStripMenuItem_Click);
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
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            // 
            // bttnAttachment
            // 
            this.bttnAttachment.AutoToolTip = false;
            this.bttnAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnAttachment.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Attachment_16;
            this.bttnAttachment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnAttachment.Name = "bttnAttachment";
            this.bttnAttachment.Text = "Attachment";
            this.bttnAttachment.Click += new System.EventHandler(this.bttnAttachment_Click);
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
            // 
            // showHideStickiesToolStripMenuItem
            // 
            this.showHideStickiesToolStripMenuItem.Name = "showHideStickiesToolStripMenuItem";
            this.showHideStickiesToolStripMenuItem.Text = "Show Stickies";
            this.showHideStickiesToolStripMenuItem.Click += new System.EventHandler(this.bttnStickiesControl_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.AutoToolTip = false;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.printToolStripMenuItem,
            this.duplicateToolStripMenuItem,
            this.versionsToolStripMenuItem,
            this.hideStickiesToolStripMenuItem,
            this.addStickiesToolStripMenuItem,
            this.addAttachmentToolStripMenuItem});
            this.toolStripDropDownButton1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Text = "Options";
            this.toolStripDropDownButton1.Visible = false;
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // duplicateToolStripMenuItem
            // 
            this.duplicateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.duplicatePOToolStripMenuItem,
            this.createSOToolStripMenuItem});
            this.duplicateToolStripMenuItem.Name = "duplicateToolStripMenuItem";
            this.duplicateToolStripMenuItem.Text = "Copy";
            // 
            // duplicatePOToolStripMenuItem
            // 
            this.duplicatePOToolStripMenuItem.Name = "duplicatePOToolStripMenuItem";
            this.duplicatePOToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D));
            this.duplicatePOToolStripMenuItem.Text = "Duplicate Order";
            this.duplicatePOToolStripMenuItem.Click += new System.EventHandler(this.duplicatePOToolStripMenuItem_Click);
            // 
            // createSOToolStripMenuItem
            // 
            this.createSOToolStripMenuItem.Name = "createSOToolStripMenuItem";
            this.createSOToolStripMenuItem.Text = "Create Sales Order";
            this.createSOToolStripMenuItem.Click += new System.EventHandler(this.createSOToolStripMenuItem_Click);
            // 
            // versionsToolStripMenuItem
            // 
            this.versionsToolStripMenuItem.Name = "versionsToolStripMenuItem";
            this.versionsToolStripMenuItem.Text = "Versions";
            this.versionsToolStripMenuItem.Click += new System.EventHandler(this.versionsToolStripMenuItem_Click);
            // 
            // hideStickiesToolStripMenuItem
            // 
            this.hideStickiesToolStripMenuItem.Name = "hideStickiesToolStripMenuItem";
            this.hideStickiesToolStripMenuItem.Text = "Show/Hide Stickies";
            this.hideStickiesToolStripMenuItem.Click += new System.EventHandler(this.hideStickiesToolStripMenuItem_Click);
            // 
            // addStickiesToolStripMenuItem
            // 
            this.addStickiesToolStripMenuItem.Name = "addStickiesToolStripMenuItem";
            this.addStickiesToolStripMenuItem.Text = "Add Sticky";
            this.addStickiesToolStripMenuItem.Click += new System.EventHandler(this.addStickiesToolStripMenuItem_Click);
            // 
            // addAttachmentToolStripMenuItem
            // 
            this.addAttachmentToolStripMenuItem.Name = "addAttachmentToolStripMenuItem";
            this.addAttachmentToolStripMenuItem.Text = "Add Attachment";
            this.addAttachmentToolStripMenuItem.Click += new System.EventHandler(this.addAttachmentToolStripMenuItem_Click);
            // 
            // ctrlVendorAddressesStrip
            // 
            this.ctrlVendorAddressesStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctrlVendorVendorAddress});
            this.ctrlVendorAddressesStrip.Name = "ctrlVendorAddressesStrip";
            // 
            // ctrlVendorVendorAddress
            // 
            this.ctrlVendorVendorAddress.Name = "ctrlVendorVendorAddress";
            this.ctrlVendorVendorAddress.Text = "Vendor Address";
            this.ctrlVendorVendorAddress.Click += new System.EventHandler(this.newAddress_Click);
            // 
            // ctrlShipToAddressesStrip
            // 
            this.ctrlShipToAddressesStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ctrlShipToCompanyAddress,
            this.toolStripSeparator3,
            this.addNewReceivingAddressToolStripMenuItem});
            this.ctrlShipToAddressesStrip.Name = "ctrlShipToAddressesStrip";
            // 
            // ctrlShipToCompanyAddress
            // 
            this.ctrlShipToCompanyAddress.Name = "ctrlShipToCompanyAddress";
            this.ctrlShipToCompanyAddress.Text = "Company Address";
            this.ctrlShipToCompanyAddress.Click += new System.EventHandler(this.newAddress_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // addNewReceivingAddressToolStripMenuItem
            // 
            this.addNewReceivingAddressToolStripMenuItem.Name = "addNewReceivingAddressToolStripMenuItem";
            this.addNewReceivingAddressToolStripMenuItem.Text = "Add New Receiving Address";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.receiveInventoryMenuItem,
            this.toolStripSeparator5,
            this.payMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            // 
            // receiveInventoryMenuItem
            // 
            this.receiveInventoryMenuItem.Name = "receiveInventoryMenuItem";
            this.receiveInventoryMenuItem.Text = "Receive Inventory";
            this.receiveInventoryMenuItem.Click += new System.EventHandler(this.ctrlSWComplete_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // payMenuItem
            // 
            this.payMenuItem.Name = "payMenuItem";
            this.payMenuItem.Text = "Pay";
            this.payMenuItem.Click += new System.EventHandler(this.ctrlSWPaidInFull_Click);
            // 
            // ctrlMainOrderPanel
            // 
            this.ctrlMainOrderPanel.AutoScroll = true;
            this.ctrlMainOrderPanel.BackColor = System.Drawing.Color.White;
            this.ctrlMainOrderPanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMainOrderPanel.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlMainOrderPanel.Controls.Add(this.ctrlCustomPanel1);
            this.ctrlMainOrderPanel.Controls.Add(this.tabControl1);
            this.ctrlMainOrderPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlMainOrderPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlMainOrderPanel.Name = "ctrlMainOrderPanel";
            this.ctrlMainOrderPanel.Size = new System.Drawing.Size(900, 694);
            this.ctrlMainOrderPanel.TabIndex = 0;
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.White;
            this.ctrlCustomPanel1.Controls.Add(this.label68);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlVendor);
            this.ctrlCustomPanel1.Controls.Add(this.label63);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlContact);
            this.ctrlCustomPanel1.Controls.Add(this.label64);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlPhone);
            this.ctrlCustomPanel1.Controls.Add(this.label55);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlVendorAddresses);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlVendorAddress);
            this.ctrlCustomPanel1.Controls.Add(this.label80);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlOrderNumber);
            this.ctrlCustomPanel1.Controls.Add(this.label6);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlOrderDate);
            this.ctrlCustomPanel1.Controls.Add(this.label5);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlOrderStatus);
            this.ctrlCustomPanel1.Controls.Add(this.label81);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlShipToAddresses);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlShipToAddress);
            this.ctrlCustomPanel1.Controls.Add(this.lblPaymentTerms);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlPaymentTerms);
            this.ctrlCustomPanel1.Controls.Add(this.lblPONumber);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlPONumber);
            this.ctrlCustomPanel1.Controls.Add(this.lblLocation);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLocation);
            this.ctrlCustomPanel1.Controls.Add(this.lblCustom1);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCustom1);
            this.ctrlCustomPanel1.Controls.Add(this.lblCustom2);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCustom2);
            this.ctrlCustomPanel1.Controls.Add(this.lblCustom3);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCustom3);
            this.ctrlCustomPanel1.Controls.Add(this.lblAutoInvoice);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlAutoInvoice);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlToggleShipping);
            this.ctrlCustomPanel1.Controls.Add(this.label1);
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(898, 216);
            this.ctrlCustomPanel1.TabIndex = 0;
            // 
            // label68
            // 
            this.label68.AutoSize = true;
            this.label68.Location = new System.Drawing.Point(8, 13);
            this.label68.Name = "label68";
            this.label68.Size = new System.Drawing.Size(43, 14);
            this.label68.Text = "Vendor:";
            // 
            // ctrlVendor
            // 
            this.ctrlVendor.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "VendorId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ctrlVendor.Location = new System.Drawing.Point(95, 10);
            this.ctrlVendor.Name = "ctrlVendor";
            this.ctrlVendor.Size = new System.Drawing.Size(195, 21);
            this.ctrlVendor.TabIndex = 0;
            // 
            // label63
            // 
            this.label63.AutoSize = true;
            this.label63.Location = new System.Drawing.Point(8, 38);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(49, 14);
            this.label63.Text = "Contact:";
            // 
            // ctrlContact
            // 
            this.ctrlContact.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlContact.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "ContactName", true));
            this.ctrlContact.Location = new System.Drawing.Point(95, 35);
            this.ctrlContact.Name = "ctrlContact";
            this.ctrlContact.Size = new System.Drawing.Size(195, 20);
            this.ctrlContact.TabIndex = 1;
            // 
            // label64
            // 
            this.label64.AutoSize = true;
            this.label64.Location = new System.Drawing.Point(8, 63);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(37, 14);
            this.label64.Text = "Phone:";
            // 
            // ctrlPhone
            // 
            this.ctrlPhone.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPhone.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Phone", true));
            this.ctrlPhone.Location = new System.Drawing.Point(95, 60);
            this.ctrlPhone.Name = "ctrlPhone";
            this.ctrlPhone.Size = new System.Drawing.Size(195, 20);
            this.ctrlPhone.TabIndex = 2;
            // 
            // label55
            // 
            this.label55.AutoSize = true;
            this.label55.Location = new System.Drawing.Point(8, 90);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(93, 14);
            this.label55.Text = "Vendor Address:";
            // 
            // ctrlVendorAddresses
            // 
            this.ctrlVendorAddresses.AlwaysDropDown = true;
            this.ctrlVendorAddresses.ContextMenuStrip = this.ctrlVendorAddressesStrip;
            this.ctrlVendorAddresses.Location = new System.Drawing.Point(270, 86);
            this.ctrlVendorAddresses.Name = "ctrlVendorAddresses";
            this.ctrlVendorAddresses.OnlyShowTriangle = true;
            this.ctrlVendorAddresses.Size = new System.Drawing.Size(20, 20);
            this.ctrlVendorAddresses.TabIndex = 3;
            // 
            // ctrlVendorAddress
            // 
            this.ctrlVendorAddress.BackColor = System.Drawing.Color.White;
            this.ctrlVendorAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlVendorAddress.DataBindings.Add(new System.Windows.Forms.Binding("Address1", this.purchaseOrderBindingSource, "VendorAddress1", true));
            this.ctrlVendorAddress.DataBindings.Add(new System.Windows.Forms.Binding("Address2", this.purchaseOrderBindingSource, "VendorAddress2", true));
            this.ctrlVendorAddress.DataBindings.Add(new System.Windows.Forms.Binding("City", this.purchaseOrderBindingSource, "VendorCity", true));
            this.ctrlVendorAddress.DataBindings.Add(new System.Windows.Forms.Binding("State", this.purchaseOrderBindingSource, "VendorState", true));
            this.ctrlVendorAddress.DataBindings.Add(new System.Windows.Forms.Binding("Country", this.purchaseOrderBindingSource, "VendorCountry", true));
            this.ctrlVendorAddress.DataBindings.Add(new System.Windows.Forms.Binding("PostalCode", this.purchaseOrderBindingSource, "VendorPostalCode", true));
            this.ctrlVendorAddress.DataBindings.Add(new System.Windows.Forms.Binding("AddressRemarks", this.purchaseOrderBindingSource, "VendorAddressRemarks", true));
            this.ctrlVendorAddress.DataBindings.Add(new System.Windows.Forms.Binding("AddressType", this.purchaseOrderBindingSource, "VendorAddressType", true));
            this.ctrlVendorAddress.DataBindings["AddressType"].DataSourceNullValue = null;
            this.ctrlVendorAddress.HasAddressRemarks = true;
            this.ctrlVendorAddress.HasAddressType = true;
            this.ctrlVendorAddress.Location = new System.Drawing.Point(8, 110);
            this.ctrlVendorAddress.Name = "ctrlVendorAddress";
            this.ctrlVendorAddress.Size = new System.Drawing.Size(282, 96);
            this.ctrlVendorAddress.TabIndex = 4;
            // 
            // label80
            // 
            this.label80.AutoSize = true;
            this.label80.Location = new System.Drawing.Point(305, 13);
            this.label80.Name = "label80";
            this.label80.Size = new System.Drawing.Size(49, 14);
            this.label80.Text = "Order #:";
            // 
            // ctrlOrderNumber
            // 
            this.ctrlOrderNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderNumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "OrderNumber", true));
            this.ctrlOrderNumber.Location = new System.Drawing.Point(395, 10);
            this.ctrlOrderNumber.Name = "ctrlOrderNumber";
            this.ctrlOrderNumber.Size = new System.Drawing.Size(185, 20);
            this.ctrlOrderNumber.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(305, 38);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(31, 14);
            this.label6.Text = "Date:";
            // 
            // ctrlOrderDate
            // 
            this.ctrlOrderDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "OrderDate", true));
            this.ctrlOrderDate.Location = new System.Drawing.Point(395, 35);
            this.ctrlOrderDate.Name = "ctrlOrderDate";
            this.ctrlOrderDate.Size = new System.Drawing.Size(185, 21);
            this.ctrlOrderDate.TabIndex = 6;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(305, 63);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(43, 14);
            this.label5.Text = "Status:";
            // 
            // ctrlOrderStatus
            // 
            this.ctrlOrderStatus.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.purchaseOrderBindingSource, "OrderStatus", true));
            this.ctrlOrderStatus.DataSource = this.enumPurchaseOrderStatusBindingSource;
            this.ctrlOrderStatus.DisplayMember = "DisplayText";
            this.ctrlOrderStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlOrderStatus.Location = new System.Drawing.Point(395, 60);
            this.ctrlOrderStatus.Name = "ctrlOrderStatus";
            this.ctrlOrderStatus.Size = new System.Drawing.Size(185, 21);
            this.ctrlOrderStatus.TabIndex = 7;
            this.ctrlOrderStatus.ValueMember = "Value";
            this.ctrlOrderStatus.SelectedValueChanged += new System.EventHandler(this.ctrlOrderStatus_SelectedValueChanged);
            // 
            // label81
            // 
            this.label81.AutoSize = true;
            this.label81.Location = new System.Drawing.Point(305, 90);
            this.label81.Name = "label81";
            this.label81.Size = new System.Drawing.Size(99, 14);
            this.label81.Text = "Ship To Address:";
            // 
            // ctrlShipToAddresses
            // 
            this.ctrlShipToAddresses.AlwaysDropDown = true;
            this.ctrlShipToAddresses.ContextMenuStrip = this.ctrlShipToAddressesStrip;
            this.ctrlShipToAddresses.Location = new System.Drawing.Point(560, 86);
            this.ctrlShipToAddresses.Name = "ctrlShipToAddresses";
            this.ctrlShipToAddresses.OnlyShowTriangle = true;
            this.ctrlShipToAddresses.Size = new System.Drawing.Size(20, 20);
            this.ctrlShipToAddresses.TabIndex = 8;
            // 
            // ctrlShipToAddress
            // 
            this.ctrlShipToAddress.BackColor = System.Drawing.Color.White;
            this.ctrlShipToAddress.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlShipToAddress.DataBindings.Add(new System.Windows.Forms.Binding("AddressName", this.purchaseOrderBindingSource, "ShipToCompanyName", true));
            this.ctrlShipToAddress.DataBindings.Add(new System.Windows.Forms.Binding("Address1", this.purchaseOrderBindingSource, "ShipToAddress1", true));
            this.ctrlShipToAddress.DataBindings.Add(new System.Windows.Forms.Binding("Address2", this.purchaseOrderBindingSource, "ShipToAddress2", true));
            this.ctrlShipToAddress.DataBindings.Add(new System.Windows.Forms.Binding("City", this.purchaseOrderBindingSource, "ShipToCity", true));
            this.ctrlShipToAddress.DataBindings.Add(new System.Windows.Forms.Binding("State", this.purchaseOrderBindingSource, "ShipToState", true));
            this.ctrlShipToAddress.DataBindings.Add(new System.Windows.Forms.Binding("Country", this.purchaseOrderBindingSource, "ShipToCountry", true));
            this.ctrlShipToAddress.DataBindings.Add(new System.Windows.Forms.Binding("PostalCode", this.purchaseOrderBindingSource, "ShipToPostalCode", true));
            this.ctrlShipToAddress.DataBindings.Add(new System.Windows.Forms.Binding("AddressRemarks", this.purchaseOrderBindingSource, "ShipToAddressRemarks", true));
            this.ctrlShipToAddress.DataBindings.Add(new System.Windows.Forms.Binding("AddressType", this.purchaseOrderBindingSource, "ShipToAddressType", true));
            this.ctrlShipToAddress.DataBindings["AddressType"].DataSourceNullValue = null;
            this.ctrlShipToAddress.HasAddressName = true;
            this.ctrlShipToAddress.HasAddressRemarks = true;
            this.ctrlShipToAddress.HasAddressType = true;
            this.ctrlShipToAddress.Location = new System.Drawing.Point(305, 110);
            this.ctrlShipToAddress.Name = "ctrlShipToAddress";
            this.ctrlShipToAddress.Size = new System.Drawing.Size(275, 96);
            this.ctrlShipToAddress.TabIndex = 9;
            // 
            // lblPaymentTerms
            // 
            this.lblPaymentTerms.AutoSize = true;
            this.lblPaymentTerms.Location = new System.Drawing.Point(595, 13);
            this.lblPaymentTerms.Name = "lblPaymentTerms";
            this.lblPaymentTerms.Size = new System.Drawing.Size(86, 14);
            this.lblPaymentTerms.Text = "Payment Terms:";
            // 
            // ctrlPaymentTerms
            // 
            this.ctrlPaymentTerms.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.purchaseOrderBindingSource, "PaymentTermsId", true));
            this.ctrlPaymentTerms.DataBindings["SelectedValue"].DataSourceNullValue = null;
            this.ctrlPaymentTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlPaymentTerms.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.PaymentTerms;
            this.ctrlPaymentTerms.Location = new System.Drawing.Point(695, 10);
            this.ctrlPaymentTerms.Name = "ctrlPaymentTerms";
            this.ctrlPaymentTerms.Size = new System.Drawing.Size(185, 21);
            this.ctrlPaymentTerms.TabIndex = 10;
            // 
            // lblPONumber
            // 
            this.lblPONumber.AutoSize = true;
            this.lblPONumber.Location = new System.Drawing.Point(595, 38);
            this.lblPONumber.Name = "lblPONumber";
            this.lblPONumber.Size = new System.Drawing.Size(93, 14);
            this.lblPONumber.Text = "Vendor Order #:";
            // 
            // ctrlPONumber
            // 
            this.ctrlPONumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPONumber.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "VendorOrderNumber", true));
            this.ctrlPONumber.Location = new System.Drawing.Point(695, 35);
            this.ctrlPONumber.Name = "ctrlPONumber";
            this.ctrlPONumber.Size = new System.Drawing.Size(185, 20);
            this.ctrlPONumber.TabIndex = 11;
            // 
            // lblLocation
            // 
            this.lblLocation.AutoSize = true;
            this.lblLocation.Location = new System.Drawing.Point(595, 63);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(55, 14);
            this.lblLocation.Text = "Location:";
            // 
            // ctrlLocation
            // 
            this.ctrlLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "LocationId", true));
            this.ctrlLocation.DataBindings["Value"].DataSourceNullValue = null;
            this.ctrlLocation.Location = new System.Drawing.Point(695, 60);
            this.ctrlLocation.Name = "ctrlLocation";
            this.ctrlLocation.Size = new System.Drawing.Size(185, 21);
            this.ctrlLocation.TabIndex = 12;
            // 
            // lblCustom1
            // 
            this.lblCustom1.AutoSize = true;
            this.lblCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "PurchaseOrderCustomName1", true));
            this.lblCustom1.Location = new System.Drawing.Point(595, 88);
            this.lblCustom1.Name = "lblCustom1";
            this.lblCustom1.Size = new System.Drawing.Size(55, 14);
            this.lblCustom1.Text = "Custom 1:";
            // 
            // ctrlCustom1
            // 
            this.ctrlCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Custom1", true));
            this.ctrlCustom1.Location = new System.Drawing.Point(695, 85);
            this.ctrlCustom1.Name = "ctrlCustom1";
            this.ctrlCustom1.Size = new System.Drawing.Size(185, 20);
            this.ctrlCustom1.TabIndex = 13;
            // 
            // lblCustom2
            // 
            this.lblCustom2.AutoSize = true;
            this.lblCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "PurchaseOrderCustomName2", true));
            this.lblCustom2.Location = new System.Drawing.Point(595, 113);
            this.lblCustom2.Name = "lblCustom2";
            this.lblCustom2.Size = new System.Drawing.Size(55, 14);
            this.lblCustom2.Text = "Custom 2:";
            // 
            // ctrlCustom2
            // 
            this.ctrlCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Custom2", true));
            this.ctrlCustom2.Location = new System.Drawing.Point(695, 110);
            this.ctrlCustom2.Name = "ctrlCustom2";
            this.ctrlCustom2.Size = new System.Drawing.Size(185, 20);
            this.ctrlCustom2.TabIndex = 14;
            // 
            // lblCustom3
            // 
            this.lblCustom3.AutoSize = true;
            this.lblCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "PurchaseOrderCustomName3", true));
            this.lblCustom3.Location = new System.Drawing.Point(595, 138);
            this.lblCustom3.Name = "lblCustom3";
            this.lblCustom3.Size = new System.Drawing.Size(55, 14);
            this.lblCustom3.Text = "Custom 3:";
            // 
            // ctrlCustom3
            // 
            this.ctrlCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Custom3", true));
            this.ctrlCustom3.Location = new System.Drawing.Point(695, 135);
            this.ctrlCustom3.Name = "ctrlCustom3";
            this.ctrlCustom3.Size = new System.Drawing.Size(185, 20);
            this.ctrlCustom3.TabIndex = 15;
            // 
            // lblAutoInvoice
            // 
            this.lblAutoInvoice.AutoSize = true;
            this.lblAutoInvoice.Location = new System.Drawing.Point(595, 163);
            this.lblAutoInvoice.Name = "lblAutoInvoice";
            this.lblAutoInvoice.Size = new System.Drawing.Size(80, 14);
            this.lblAutoInvoice.Text = "Auto Invoice:";
            // 
            // ctrlAutoInvoice
            // 
            this.ctrlAutoInvoice.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.purchaseOrderBindingSource, "AutoInvoice", true));
            this.ctrlAutoInvoice.Location = new System.Drawing.Point(695, 163);
            this.ctrlAutoInvoice.Name = "ctrlAutoInvoice";
            this.ctrlAutoInvoice.Size = new System.Drawing.Size(15, 14);
            this.ctrlAutoInvoice.TabIndex = 16;
            this.ctrlAutoInvoice.Click += new System.EventHandler(this.ctrlAutoInvoice_Click);
            // 
            // ctrlToggleShipping
            // 
            this.ctrlToggleShipping.AutoSize = true;
            this.ctrlToggleShipping.Location = new System.Drawing.Point(595, 188);
            this.ctrlToggleShipping.Name = "ctrlToggleShipping";
            this.ctrlToggleShipping.Size = new System.Drawing.Size(150, 14);
            this.ctrlToggleShipping.TabIndex = 17;
            this.ctrlToggleShipping.Text = "Show Shipping Info";
            this.ctrlToggleShipping.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlToggleShipping_LinkClicked);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label1.Location = new System.Drawing.Point(8, 212);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(872, 2);
            // 
            // tabControl1
            // 
            this.tabControl1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.tabControl1.BorderColor = System.Drawing.Color.DarkGray;
            this.tabControl1.Controls.Add(this.tabPageSWOrder);
            this.tabControl1.Controls.Add(this.tabPageOrder);
            this.tabControl1.Controls.Add(this.tabPageReceive);
            this.tabControl1.Controls.Add(this.tabPagePayment);
            this.tabControl1.Controls.Add(this.tabPageReturn);
            this.tabControl1.Controls.Add(this.tabPageUnstock);
            this.tabControl1.Controls.Add(this.tabPageLessMore);
            this.tabControl1.ImageList = this.imageListForGreenRedLights;
            this.tabControl1.ItemSize = new System.Drawing.Size(120, 26);
            this.tabControl1.Location = new System.Drawing.Point(5, 218);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(880, 470);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tabPageSWOrder
            // 
            this.tabPageSWOrder.BackColor = System.Drawing.Color.White;
            this.tabPageSWOrder.Controls.Add(this.ctrlSWOrderTable);
            this.tabPageSWOrder.Controls.Add(this.ctrlCustomPanel10);
            this.tabPageSWOrder.ImageIndex = 0;
            this.tabPageSWOrder.Location = new System.Drawing.Point(4, 30);
            this.tabPageSWOrder.Name = "tabPageSWOrder";
            this.tabPageSWOrder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageSWOrder.Size = new System.Drawing.Size(872, 436);
            this.tabPageSWOrder.TabIndex = 0;
            this.tabPageSWOrder.Text = "Order";
            // 
            // tabPageOrder
            // 
            this.tabPageOrder.BackColor = System.Drawing.Color.White;
            this.tabPageOrder.Controls.Add(this.ctrlOrderTable);
            this.tabPageOrder.Controls.Add(this.ctrlCustomPanel13);
            this.tabPageOrder.ImageIndex = 0;
            this.tabPageOrder.Location = new System.Drawing.Point(4, 30);
            this.tabPageOrder.Name = "tabPageOrder";
            this.tabPageOrder.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageOrder.Size = new System.Drawing.Size(872, 436);
            this.tabPageOrder.TabIndex = 1;
            this.tabPageOrder.Text = "Order";
            // 
            // tabPageReceive
            // 
            this.tabPageReceive.BackColor = System.Drawing.Color.White;
            this.tabPageReceive.Controls.Add(this.ctrlReceiveTable);
            this.tabPageReceive.Controls.Add(this.label7);
            this.tabPageReceive.Controls.Add(this.ctrlReceiveRemarks);
            this.tabPageReceive.Controls.Add(this.ctrlQuickReceive);
            this.tabPageReceive.Controls.Add(this.ctrlReceiveAll);
            this.tabPageReceive.ImageIndex = 0;
            this.tabPageReceive.Location = new System.Drawing.Point(4, 30);
            this.tabPageReceive.Name = "tabPageReceive";
            this.tabPageReceive.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReceive.Size = new System.Drawing.Size(872, 436);
            this.tabPageReceive.TabIndex = 2;
            this.tabPageReceive.Text = "Receive";
            // 
            // tabPagePayment
            // 
            this.tabPagePayment.BackColor = System.Drawing.Color.White;
            this.tabPagePayment.Controls.Add(this.ctrlPaymentTable);
            this.tabPagePayment.Controls.Add(this.ctrlCustomPanel18);
            this.tabPagePayment.ImageIndex = 0;
            this.tabPagePayment.Location = new System.Drawing.Point(4, 30);
            this.tabPagePayment.Name = "tabPagePayment";
            this.tabPagePayment.Padding = new System.Windows.Forms.Padding(3);
            this.tabPagePayment.Size = new System.Drawing.Size(872, 436);
            this.tabPagePayment.TabIndex = 3;
            this.tabPagePayment.Text = "Invoice";
            // 
            // tabPageReturn
            // 
            this.tabPageReturn.BackColor = System.Drawing.Color.White;
            this.tabPageReturn.Controls.Add(this.ctrlReturnTable);
            this.tabPageReturn.Controls.Add(this.ctrlCustomPanel20);
            this.tabPageReturn.ImageIndex = 0;
            this.tabPageReturn.Location = new System.Drawing.Point(4, 30);
            this.tabPageReturn.Name = "tabPageReturn";
            this.tabPageReturn.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageReturn.Size = new System.Drawing.Size(872, 436);
            this.tabPageReturn.TabIndex = 4;
            this.tabPageReturn.Text = "Return";
            // 
            // tabPageUnstock
            // 
            this.tabPageUnstock.BackColor = System.Drawing.Color.White;
            this.tabPageUnstock.Controls.Add(this.ctrlUnstockTable);
            this.tabPageUnstock.Controls.Add(this.label8);
            this.tabPageUnstock.Controls.Add(this.ctrlUnstockRemarks);
            this.tabPageUnstock.Controls.Add(this.ctrlQuickUnstock);
            this.tabPageUnstock.Controls.Add(this.ctrlUnstockAll);
            this.tabPageUnstock.ImageIndex = 0;
            this.tabPageUnstock.Location = new System.Drawing.Point(4, 30);
            this.tabPageUnstock.Name = "tabPageUnstock";
            this.tabPageUnstock.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageUnstock.Size = new System.Drawing.Size(872, 436);
            this.tabPageUnstock.TabIndex = 5;
            this.tabPageUnstock.Text = "Unstock";
            // 
            // tabPageLessMore
            // 
            this.tabPageLessMore.BackColor = System.Drawing.Color.White;
            this.tabPageLessMore.ImageIndex = 0;
            this.tabPageLessMore.Location = new System.Drawing.Point(4, 30);
            this.tabPageLessMore.Name = "tabPageLessMore";
            this.tabPageLessMore.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageLessMore.Size = new System.Drawing.Size(872, 436);
            this.tabPageLessMore.TabIndex = 6;
            this.tabPageLessMore.Text = " Advanced";
            // 
            // ctrlSWOrderTable
            // 
            this.ctrlSWOrderTable.AllowUserToResizeRows = false;
            this.ctrlSWOrderTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlSWOrderTable.AutoGenerateColumns = false;
            this.ctrlSWOrderTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlSWOrderTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.swNameColumn,
            this.swOrderDescriptionDataGridViewColumn,
            this.swOrderVendorProductCodeColumn,
            this.swOrderQuantityColumn,
            this.swOrderUnitPriceColumn,
            this.swOrderDiscountColumn,
            this.swOrderItemTaxCodeColumn,
            this.swOrderSubtotalColumn});
            this.ctrlSWOrderTable.DataSource = this.purchaseOrderLineListBindingSource;
            this.ctrlSWOrderTable.Location = new System.Drawing.Point(3, 3);
            this.ctrlSWOrderTable.Name = "ctrlSWOrderTable";
            this.ctrlSWOrderTable.RowHeadersWidth = 25;
            this.ctrlSWOrderTable.Size = new System.Drawing.Size(866, 226);
            this.ctrlSWOrderTable.TabIndex = 0;
            this.ctrlSWOrderTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ctrlOrderTable_RowsAdded);
            this.ctrlSWOrderTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.ctrlOrderTable_RowsRemoved);
            this.ctrlSWOrderTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlOrderTable_DataError);
            // 
            // swNameColumn
            // 
            this.swNameColumn.DataPropertyName = "ProdId";
            this.swNameColumn.HeaderText = "Item";
            this.swNameColumn.Name = "swNameColumn";
            this.swNameColumn.Width = 150;
            // 
            // swOrderDescriptionDataGridViewColumn
            // 
            this.swOrderDescriptionDataGridViewColumn.DataPropertyName = "Description";
            this.swOrderDescriptionDataGridViewColumn.HeaderText = "Description";
            this.swOrderDescriptionDataGridViewColumn.Name = "swOrderDescriptionDataGridViewColumn";
            this.swOrderDescriptionDataGridViewColumn.Width = 150;
            // 
            // swOrderVendorProductCodeColumn
            // 
            this.swOrderVendorProductCodeColumn.DataPropertyName = "VendorItemCode";
            this.swOrderVendorProductCodeColumn.HeaderText = "Vendor Product Code";
            this.swOrderVendorProductCodeColumn.Name = "swOrderVendorProductCodeColumn";
            this.swOrderVendorProductCodeColumn.Width = 100;
            // 
            // swOrderQuantityColumn
            // 
            this.swOrderQuantityColumn.DataPropertyName = "QuantityStruct";
            this.swOrderQuantityColumn.HeaderText = "Quantity";
            this.swOrderQuantityColumn.Name = "swOrderQuantityColumn";
            this.swOrderQuantityColumn.Width = 80;
            // 
            // swOrderUnitPriceColumn
            // 
            this.swOrderUnitPriceColumn.DataPropertyName = "UnitPrice";
            this.swOrderUnitPriceColumn.HeaderText = "Unit Price";
            this.swOrderUnitPriceColumn.Name = "swOrderUnitPriceColumn";
            this.swOrderUnitPriceColumn.Width = 80;
            // 
            // swOrderDiscountColumn
            // 
            this.swOrderDiscountColumn.DataPropertyName = "DiscountStruct";
            this.swOrderDiscountColumn.HeaderText = "Discount";
            this.swOrderDiscountColumn.Name = "swOrderDiscountColumn";
            this.swOrderDiscountColumn.Width = 70;
            // 
            // swOrderItemTaxCodeColumn
            // 
            this.swOrderItemTaxCodeColumn.DataPropertyName = "ItemTaxCodeId";
            this.swOrderItemTaxCodeColumn.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.ItemTaxCode;
            this.swOrderItemTaxCodeColumn.HeaderText = "Tax Code";
            this.swOrderItemTaxCodeColumn.Name = "swOrderItemTaxCodeColumn";
            this.swOrderItemTaxCodeColumn.Width = 80;
            // 
            // swOrderSubtotalColumn
            // 
            this.swOrderSubtotalColumn.DataPropertyName = "SubTotal";
            this.swOrderSubtotalColumn.HeaderText = "Sub-Total";
            this.swOrderSubtotalColumn.Name = "swOrderSubtotalColumn";
            this.swOrderSubtotalColumn.ReadOnly = true;
            this.swOrderSubtotalColumn.Width = 90;
            // 
            // ctrlCustomPanel10
            // 
            this.ctrlCustomPanel10.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlCustomPanel10.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel10.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel10.BorderColor = System.Drawing.Color.White;
            this.ctrlCustomPanel10.Controls.Add(this.lblSWDueDate);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWDueDate);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWPaymentMethod);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWPaymentMethod);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWTaxingScheme);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWTaxingScheme);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWAncillaryCosts);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWAncillaryCosts);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWCurrency);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWCurrency);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWExchangeRateLeft);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWExchangeRate);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWTotalCosts);
            this.ctrlCustomPanel10.Controls.Add(this.label25);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWReqShipDate);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWReqShipDate);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWRemarks);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWRemarks);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlReceiveAndPay);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWCancelOrder);
            this.ctrlCustomPanel10.Controls.Add(this.label17);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWSubtotal);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWTax1);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWTax1);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWTax2);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWTax2);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWFreight);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWFreight);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWTotal);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWTotal);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWPaid);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWPaid);
            this.ctrlCustomPanel10.Controls.Add(this.lblSWBalance);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWBalance);
            this.ctrlCustomPanel10.Controls.Add(this.ctrlSWEstimatedMetrics);
            this.ctrlCustomPanel10.Location = new System.Drawing.Point(3, 232);
            this.ctrlCustomPanel10.Name = "ctrlCustomPanel10";
            this.ctrlCustomPanel10.Size = new System.Drawing.Size(866, 200);
            this.ctrlCustomPanel10.TabIndex = 1;
            // 
            // lblSWDueDate
            // 
            this.lblSWDueDate.AutoSize = true;
            this.lblSWDueDate.Location = new System.Drawing.Point(8, 11);
            this.lblSWDueDate.Name = "lblSWDueDate";
            this.lblSWDueDate.Size = new System.Drawing.Size(55, 14);
            this.lblSWDueDate.Text = "Due Date:";
            // 
            // ctrlSWDueDate
            // 
            this.ctrlSWDueDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "DueDate", true));
            this.ctrlSWDueDate.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlSWDueDate.Location = new System.Drawing.Point(115, 8);
            this.ctrlSWDueDate.Name = "ctrlSWDueDate";
            this.ctrlSWDueDate.Size = new System.Drawing.Size(165, 21);
            this.ctrlSWDueDate.TabIndex = 0;
            // 
            // lblSWPaymentMethod
            // 
            this.lblSWPaymentMethod.AutoSize = true;
            this.lblSWPaymentMethod.Location = new System.Drawing.Point(8, 36);
            this.lblSWPaymentMethod.Name = "lblSWPaymentMethod";
            this.lblSWPaymentMethod.Size = new System.Drawing.Size(93, 14);
            this.lblSWPaymentMethod.Text = "Payment Method:";
            // 
            // ctrlSWPaymentMethod
            // 
            this.ctrlSWPaymentMethod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "PaymentMethod", true));
            this.ctrlSWPaymentMethod.Location = new System.Drawing.Point(115, 33);
            this.ctrlSWPaymentMethod.Name = "ctrlSWPaymentMethod";
            this.ctrlSWPaymentMethod.Size = new System.Drawing.Size(165, 21);
            this.ctrlSWPaymentMethod.TabIndex = 1;
            // 
            // lblSWTaxingScheme
            // 
            this.lblSWTaxingScheme.AutoSize = true;
            this.lblSWTaxingScheme.Location = new System.Drawing.Point(8, 61);
            this.lblSWTaxingScheme.Name = "lblSWTaxingScheme";
            this.lblSWTaxingScheme.Size = new System.Drawing.Size(86, 14);
            this.lblSWTaxingScheme.Text = "Taxing Scheme:";
            // 
            // ctrlSWTaxingScheme
            // 
            this.ctrlSWTaxingScheme.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.purchaseOrderBindingSource, "OrderTaxCodeId", true));
            this.ctrlSWTaxingScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlSWTaxingScheme.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.OrderTaxCode;
            this.ctrlSWTaxingScheme.Location = new System.Drawing.Point(115, 58);
            this.ctrlSWTaxingScheme.Name = "ctrlSWTaxingScheme";
            this.ctrlSWTaxingScheme.Size = new System.Drawing.Size(165, 21);
            this.ctrlSWTaxingScheme.TabIndex = 2;
            // 
            // lblSWAncillaryCosts
            // 
            this.lblSWAncillaryCosts.AutoSize = true;
            this.lblSWAncillaryCosts.Location = new System.Drawing.Point(8, 86);
            this.lblSWAncillaryCosts.Name = "lblSWAncillaryCosts";
            this.lblSWAncillaryCosts.Size = new System.Drawing.Size(105, 14);
            this.lblSWAncillaryCosts.Text = "Non-Vendor Costs:";
            // 
            // ctrlSWAncillaryCosts
            // 
            this.ctrlSWAncillaryCosts.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "AncillaryStruct", true));
            this.ctrlSWAncillaryCosts.Location = new System.Drawing.Point(115, 83);
            this.ctrlSWAncillaryCosts.Name = "ctrlSWAncillaryCosts";
            this.ctrlSWAncillaryCosts.Size = new System.Drawing.Size(145, 21);
            this.ctrlSWAncillaryCosts.TabIndex = 3;
            // 
            // lblSWCurrency
            // 
            this.lblSWCurrency.AutoSize = true;
            this.lblSWCurrency.Location = new System.Drawing.Point(8, 111);
            this.lblSWCurrency.Name = "lblSWCurrency";
            this.lblSWCurrency.Size = new System.Drawing.Size(55, 14);
            this.lblSWCurrency.Text = "Currency:";
            // 
            // ctrlSWCurrency
            // 
            this.ctrlSWCurrency.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.purchaseOrderBindingSource, "CurrencyId", true));
            this.ctrlSWCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlSWCurrency.Location = new System.Drawing.Point(115, 108);
            this.ctrlSWCurrency.Name = "ctrlSWCurrency";
            this.ctrlSWCurrency.Size = new System.Drawing.Size(165, 21);
            this.ctrlSWCurrency.TabIndex = 4;
            // 
            // lblSWExchangeRateLeft
            // 
            this.lblSWExchangeRateLeft.AutoSize = true;
            this.lblSWExchangeRateLeft.Location = new System.Drawing.Point(8, 136);
            this.lblSWExchangeRateLeft.Name = "lblSWExchangeRateLeft";
            this.lblSWExchangeRateLeft.Size = new System.Drawing.Size(20, 14);
            this.lblSWExchangeRateLeft.Text = "1 =";
            // 
            // ctrlSWExchangeRate
            // 
            this.ctrlSWExchangeRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWExchangeRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "ExchangeRate", true));
            this.ctrlSWExchangeRate.Location = new System.Drawing.Point(115, 133);
            this.ctrlSWExchangeRate.Name = "ctrlSWExchangeRate";
            this.ctrlSWExchangeRate.Size = new System.Drawing.Size(165, 20);
            this.ctrlSWExchangeRate.TabIndex = 5;
            this.ctrlSWExchangeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlSWTotalCosts
            // 
            this.ctrlSWTotalCosts.Location = new System.Drawing.Point(262, 83);
            this.ctrlSWTotalCosts.Name = "ctrlSWTotalCosts";
            this.ctrlSWTotalCosts.OnlyShowTriangle = true;
            this.ctrlSWTotalCosts.Size = new System.Drawing.Size(18, 21);
            this.ctrlSWTotalCosts.TabIndex = 40;
            // 
            // label25
            // 
            this.label25.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label25.Location = new System.Drawing.Point(290, 8);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(2, 180);
            // 
            // lblSWReqShipDate
            // 
            this.lblSWReqShipDate.AutoSize = true;
            this.lblSWReqShipDate.Location = new System.Drawing.Point(300, 11);
            this.lblSWReqShipDate.Name = "lblSWReqShipDate";
            this.lblSWReqShipDate.Size = new System.Drawing.Size(93, 14);
            this.lblSWReqShipDate.Text = "Req. Ship Date:";
            // 
            // ctrlSWReqShipDate
            // 
            this.ctrlSWReqShipDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "RequestShipDate", true));
            this.ctrlSWReqShipDate.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlSWReqShipDate.Location = new System.Drawing.Point(395, 8);
            this.ctrlSWReqShipDate.Name = "ctrlSWReqShipDate";
            this.ctrlSWReqShipDate.Size = new System.Drawing.Size(200, 21);
            this.ctrlSWReqShipDate.TabIndex = 6;
            // 
            // lblSWRemarks
            // 
            this.lblSWRemarks.AutoSize = true;
            this.lblSWRemarks.Location = new System.Drawing.Point(300, 36);
            this.lblSWRemarks.Name = "lblSWRemarks";
            this.lblSWRemarks.Size = new System.Drawing.Size(49, 14);
            this.lblSWRemarks.Text = "Remarks:";
            // 
            // ctrlSWRemarks
            // 
            this.ctrlSWRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "OrderRemarks", true));
            this.ctrlSWRemarks.Location = new System.Drawing.Point(395, 33);
            this.ctrlSWRemarks.Multiline = true;
            this.ctrlSWRemarks.Name = "ctrlSWRemarks";
            this.ctrlSWRemarks.Size = new System.Drawing.Size(200, 70);
            this.ctrlSWRemarks.TabIndex = 7;
            // 
            // ctrlReceiveAndPay
            // 
            this.ctrlReceiveAndPay.ContextMenuStrip = this.contextMenuStrip1;
            this.ctrlReceiveAndPay.Location = new System.Drawing.Point(395, 140);
            this.ctrlReceiveAndPay.Name = "ctrlReceiveAndPay";
            this.ctrlReceiveAndPay.Size = new System.Drawing.Size(130, 23);
            this.ctrlReceiveAndPay.TabIndex = 8;
            this.ctrlReceiveAndPay.Text = "Receive and Pay";
            this.ctrlReceiveAndPay.UseVisualStyleBackColor = true;
            this.ctrlReceiveAndPay.Click += new System.EventHandler(this.ctrlReceiveAndPay_Click);
            // 
            // ctrlSWCancelOrder
            // 
            this.ctrlSWCancelOrder.Location = new System.Drawing.Point(395, 168);
            this.ctrlSWCancelOrder.Name = "ctrlSWCancelOrder";
            this.ctrlSWCancelOrder.Size = new System.Drawing.Size(130, 23);
            this.ctrlSWCancelOrder.TabIndex = 9;
            this.ctrlSWCancelOrder.Text = "Cancel Order";
            this.ctrlSWCancelOrder.UseVisualStyleBackColor = true;
            this.ctrlSWCancelOrder.Click += new System.EventHandler(this.ctrlSWCancelOrder_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(640, 11);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(62, 14);
            this.label17.Text = "Sub-Total:";
            // 
            // ctrlSWSubtotal
            // 
            this.ctrlSWSubtotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWSubtotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "OrderSubTotal", true));
            this.ctrlSWSubtotal.Location = new System.Drawing.Point(735, 8);
            this.ctrlSWSubtotal.Name = "ctrlSWSubtotal";
            this.ctrlSWSubtotal.ReadOnly = true;
            this.ctrlSWSubtotal.Size = new System.Drawing.Size(110, 20);
            this.ctrlSWSubtotal.TabIndex = 10;
            this.ctrlSWSubtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWTax1
            // 
            this.lblSWTax1.AutoSize = true;
            this.lblSWTax1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Tax1Name", true));
            this.lblSWTax1.Location = new System.Drawing.Point(640, 34);
            this.lblSWTax1.Name = "lblSWTax1";
            this.lblSWTax1.Size = new System.Drawing.Size(37, 14);
            this.lblSWTax1.Text = "Tax 1:";
            // 
            // ctrlSWTax1
            // 
            this.ctrlSWTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWTax1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "OrderTax1", true));
            this.ctrlSWTax1.Location = new System.Drawing.Point(735, 31);
            this.ctrlSWTax1.Name = "ctrlSWTax1";
            this.ctrlSWTax1.Size = new System.Drawing.Size(110, 20);
            this.ctrlSWTax1.TabIndex = 11;
            this.ctrlSWTax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWTax2
            // 
            this.lblSWTax2.AutoSize = true;
            this.lblSWTax2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Tax2Name", true));
            this.lblSWTax2.Location = new System.Drawing.Point(640, 57);
            this.lblSWTax2.Name = "lblSWTax2";
            this.lblSWTax2.Size = new System.Drawing.Size(37, 14);
            this.lblSWTax2.Text = "Tax 2:";
            // 
            // ctrlSWTax2
            // 
            this.ctrlSWTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWTax2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "OrderTax2", true));
            this.ctrlSWTax2.Location = new System.Drawing.Point(735, 54);
            this.ctrlSWTax2.Name = "ctrlSWTax2";
            this.ctrlSWTax2.Size = new System.Drawing.Size(110, 20);
            this.ctrlSWTax2.TabIndex = 12;
            this.ctrlSWTax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWFreight
            // 
            this.lblSWFreight.AutoSize = true;
            this.lblSWFreight.Location = new System.Drawing.Point(640, 80);
            this.lblSWFreight.Name = "lblSWFreight";
            this.lblSWFreight.Size = new System.Drawing.Size(49, 14);
            this.lblSWFreight.Text = "Freight:";
            // 
            // ctrlSWFreight
            // 
            this.ctrlSWFreight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWFreight.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.purchaseOrderBindingSource, "OrderExtra", true));
            this.ctrlSWFreight.DataBindings["NullableValue"].DataSourceNullValue = null;
            this.ctrlSWFreight.Location = new System.Drawing.Point(735, 77);
            this.ctrlSWFreight.Name = "ctrlSWFreight";
            this.ctrlSWFreight.Size = new System.Drawing.Size(110, 20);
            this.ctrlSWFreight.TabIndex = 13;
            this.ctrlSWFreight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWTotal
            // 
            this.lblSWTotal.AutoSize = true;
            this.lblSWTotal.Location = new System.Drawing.Point(640, 107);
            this.lblSWTotal.Name = "lblSWTotal";
            this.lblSWTotal.Size = new System.Drawing.Size(37, 14);
            this.lblSWTotal.Text = "Total:";
            // 
            // ctrlSWTotal
            // 
            this.ctrlSWTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "OrderTotal", true));
            this.ctrlSWTotal.Location = new System.Drawing.Point(735, 104);
            this.ctrlSWTotal.Name = "ctrlSWTotal";
            this.ctrlSWTotal.ReadOnly = true;
            this.ctrlSWTotal.Size = new System.Drawing.Size(110, 20);
            this.ctrlSWTotal.TabIndex = 14;
            this.ctrlSWTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWPaid
            // 
            this.lblSWPaid.AutoSize = true;
            this.lblSWPaid.Location = new System.Drawing.Point(640, 130);
            this.lblSWPaid.Name = "lblSWPaid";
            this.lblSWPaid.Size = new System.Drawing.Size(31, 14);
            this.lblSWPaid.Text = "Paid:";
            // 
            // ctrlSWPaid
            // 
            this.ctrlSWPaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWPaid.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "AmountPaid", true));
            this.ctrlSWPaid.Location = new System.Drawing.Point(735, 127);
            this.ctrlSWPaid.Name = "ctrlSWPaid";
            this.ctrlSWPaid.Size = new System.Drawing.Size(110, 20);
            this.ctrlSWPaid.TabIndex = 15;
            this.ctrlSWPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblSWBalance
            // 
            this.lblSWBalance.AutoSize = true;
            this.lblSWBalance.Location = new System.Drawing.Point(640, 157);
            this.lblSWBalance.Name = "lblSWBalance";
            this.lblSWBalance.Size = new System.Drawing.Size(49, 14);
            this.lblSWBalance.Text = "Balance:";
            // 
            // ctrlSWBalance
            // 
            this.ctrlSWBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSWBalance.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "SWBalance", true));
            this.ctrlSWBalance.Location = new System.Drawing.Point(735, 154);
            this.ctrlSWBalance.Name = "ctrlSWBalance";
            this.ctrlSWBalance.ReadOnly = true;
            this.ctrlSWBalance.Size = new System.Drawing.Size(110, 20);
            this.ctrlSWBalance.TabIndex = 16;
            this.ctrlSWBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlSWEstimatedMetrics
            // 
            this.ctrlSWEstimatedMetrics.Location = new System.Drawing.Point(847, 77);
            this.ctrlSWEstimatedMetrics.Name = "ctrlSWEstimatedMetrics";
            this.ctrlSWEstimatedMetrics.OnlyShowTriangle = true;
            this.ctrlSWEstimatedMetrics.Size = new System.Drawing.Size(18, 20);
            this.ctrlSWEstimatedMetrics.TabIndex = 40;
            // 
            // ctrlOrderTable
            // 
            this.ctrlOrderTable.AllowUserToResizeRows = false;
            this.ctrlOrderTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlOrderTable.AutoGenerateColumns = false;
            this.ctrlOrderTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlOrderTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orderNameColumn,
            this.orderDescriptionColumn,
            this.orderVendorProductCodeColumn,
            this.orderQuantityColumn,
            this.orderUnitPriceColumn,
            this.orderDiscountColumn,
            this.orderItemTaxCodeColumn,
            this.orderSubtotalColumn});
            this.ctrlOrderTable.DataSource = this.purchaseOrderLineListBindingSource;
            this.ctrlOrderTable.Location = new System.Drawing.Point(3, 3);
            this.ctrlOrderTable.Name = "ctrlOrderTable";
            this.ctrlOrderTable.RowHeadersWidth = 25;
            this.ctrlOrderTable.Size = new System.Drawing.Size(866, 226);
            this.ctrlOrderTable.TabIndex = 0;
            this.ctrlOrderTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ctrlOrderTable_RowsAdded);
            this.ctrlOrderTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.ctrlOrderTable_RowsRemoved);
            this.ctrlOrderTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlOrderTable_DataError);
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
            // orderVendorProductCodeColumn
            // 
            this.orderVendorProductCodeColumn.DataPropertyName = "VendorItemCode";
            this.orderVendorProductCodeColumn.HeaderText = "Vendor Product Code";
            this.orderVendorProductCodeColumn.Name = "orderVendorProductCodeColumn";
            this.orderVendorProductCodeColumn.Width = 100;
            // 
            // orderQuantityColumn
            // 
            this.orderQuantityColumn.DataPropertyName = "QuantityStruct";
            this.orderQuantityColumn.HeaderText = "Quantity";
            this.orderQuantityColumn.Name = "orderQuantityColumn";
            this.orderQuantityColumn.Width = 80;
            // 
            // orderUnitPriceColumn
            // 
            this.orderUnitPriceColumn.DataPropertyName = "UnitPrice";
            this.orderUnitPriceColumn.HeaderText = "Unit Price";
            this.orderUnitPriceColumn.Name = "orderUnitPriceColumn";
            this.orderUnitPriceColumn.Width = 80;
            // 
            // orderDiscountColumn
            // 
            this.orderDiscountColumn.DataPropertyName = "DiscountStruct";
            this.orderDiscountColumn.HeaderText = "Discount";
            this.orderDiscountColumn.Name = "orderDiscountColumn";
            this.orderDiscountColumn.Width = 70;
            // 
            // orderItemTaxCodeColumn
            // 
            this.orderItemTaxCodeColumn.DataPropertyName = "ItemTaxCodeId";
            this.orderItemTaxCodeColumn.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.ItemTaxCode;
            this.orderItemTaxCodeColumn.HeaderText = "Tax Code";
            this.orderItemTaxCodeColumn.Name = "orderItemTaxCodeColumn";
            this.orderItemTaxCodeColumn.Width = 80;
            // 
            // orderSubtotalColumn
            // 
            this.orderSubtotalColumn.DataPropertyName = "SubTotal";
            this.orderSubtotalColumn.HeaderText = "Sub-Total";
            this.orderSubtotalColumn.Name = "orderSubtotalColumn";
            this.orderSubtotalColumn.ReadOnly = true;
            this.orderSubtotalColumn.Width = 90;
            // 
            // ctrlCustomPanel13
            // 
            this.ctrlCustomPanel13.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlCustomPanel13.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel13.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel13.BorderColor = System.Drawing.Color.White;
            this.ctrlCustomPanel13.Controls.Add(this.lblCarrier);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlCarrier);
            this.ctrlCustomPanel13.Controls.Add(this.lblOrderTaxCode);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlOrderTaxCode);
            this.ctrlCustomPanel13.Controls.Add(this.lblAncillaryCosts);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlAncillaryCosts);
            this.ctrlCustomPanel13.Controls.Add(this.lblOrderCurrency);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlOrderCurrency);
            this.ctrlCustomPanel13.Controls.Add(this.lblExchangeRateLeft);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlExchangeRate);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlTotalCosts);
            this.ctrlCustomPanel13.Controls.Add(this.label20);
            this.ctrlCustomPanel13.Controls.Add(this.lblReqShipDate);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlReqShipDate);
            this.ctrlCustomPanel13.Controls.Add(this.lblOrderRemarks);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlOrderRemarks);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlQuickOrder);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlCompleteOrder);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlCancelOrder);
            this.ctrlCustomPanel13.Controls.Add(this.label13);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlOrderSubTotal);
            this.ctrlCustomPanel13.Controls.Add(this.label14);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlOrderTax1);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlLblOrderTax2);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlOrderTax2);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlLblOrderExtra);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlOrderExtra);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlLblOrderTotal);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlOrderTotal);
            this.ctrlCustomPanel13.Controls.Add(this.ctrlOrderEstimatedMetrics);
            this.ctrlCustomPanel13.Location = new System.Drawing.Point(3, 232);
            this.ctrlCustomPanel13.Name = "ctrlCustomPanel13";
            this.ctrlCustomPanel13.Size = new System.Drawing.Size(866, 200);
            this.ctrlCustomPanel13.TabIndex = 1;
            // 
            // lblCarrier
            // 
            this.lblCarrier.AutoSize = true;
            this.lblCarrier.Location = new System.Drawing.Point(8, 11);
            this.lblCarrier.Name = "lblCarrier";
            this.lblCarrier.Size = new System.Drawing.Size(49, 14);
            this.lblCarrier.Text = "Carrier:";
            // 
            // ctrlCarrier
            // 
            this.ctrlCarrier.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Carrier", true));
            this.ctrlCarrier.Location = new System.Drawing.Point(115, 8);
            this.ctrlCarrier.Name = "ctrlCarrier";
            this.ctrlCarrier.Size = new System.Drawing.Size(165, 21);
            this.ctrlCarrier.TabIndex = 0;
            // 
            // lblOrderTaxCode
            // 
            this.lblOrderTaxCode.AutoSize = true;
            this.lblOrderTaxCode.Location = new System.Drawing.Point(8, 36);
            this.lblOrderTaxCode.Name = "lblOrderTaxCode";
            this.lblOrderTaxCode.Size = new System.Drawing.Size(86, 14);
            this.lblOrderTaxCode.Text = "Taxing Scheme:";
            // 
            // ctrlOrderTaxCode
            // 
            this.ctrlOrderTaxCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.purchaseOrderBindingSource, "OrderTaxCodeId", true));
            this.ctrlOrderTaxCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlOrderTaxCode.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.OrderTaxCode;
            this.ctrlOrderTaxCode.Location = new System.Drawing.Point(115, 33);
            this.ctrlOrderTaxCode.Name = "ctrlOrderTaxCode";
            this.ctrlOrderTaxCode.Size = new System.Drawing.Size(165, 21);
            this.ctrlOrderTaxCode.TabIndex = 1;
            // 
            // lblAncillaryCosts
            // 
            this.lblAncillaryCosts.AutoSize = true;
            this.lblAncillaryCosts.Location = new System.Drawing.Point(8, 61);
            this.lblAncillaryCosts.Name = "lblAncillaryCosts";
            this.lblAncillaryCosts.Size = new System.Drawing.Size(105, 14);
            this.lblAncillaryCosts.Text = "Non-Vendor Costs:";
            // 
            // ctrlAncillaryCosts
            // 
            this.ctrlAncillaryCosts.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "AncillaryStruct", true));
            this.ctrlAncillaryCosts.Location = new System.Drawing.Point(115, 58);
            this.ctrlAncillaryCosts.Name = "ctrlAncillaryCosts";
            this.ctrlAncillaryCosts.Size = new System.Drawing.Size(145, 21);
            this.ctrlAncillaryCosts.TabIndex = 2;
            // 
            // lblOrderCurrency
            // 
            this.lblOrderCurrency.AutoSize = true;
            this.lblOrderCurrency.Location = new System.Drawing.Point(8, 86);
            this.lblOrderCurrency.Name = "lblOrderCurrency";
            this.lblOrderCurrency.Size = new System.Drawing.Size(55, 14);
            this.lblOrderCurrency.Text = "Currency:";
            // 
            // ctrlOrderCurrency
            // 
            this.ctrlOrderCurrency.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.purchaseOrderBindingSource, "CurrencyId", true));
            this.ctrlOrderCurrency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlOrderCurrency.Location = new System.Drawing.Point(115, 83);
            this.ctrlOrderCurrency.Name = "ctrlOrderCurrency";
            this.ctrlOrderCurrency.Size = new System.Drawing.Size(165, 21);
            this.ctrlOrderCurrency.TabIndex = 3;
            // 
            // lblExchangeRateLeft
            // 
            this.lblExchangeRateLeft.AutoSize = true;
            this.lblExchangeRateLeft.Location = new System.Drawing.Point(8, 111);
            this.lblExchangeRateLeft.Name = "lblExchangeRateLeft";
            this.lblExchangeRateLeft.Size = new System.Drawing.Size(20, 14);
            this.lblExchangeRateLeft.Text = "1 =";
            // 
            // ctrlExchangeRate
            // 
            this.ctrlExchangeRate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlExchangeRate.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "ExchangeRate", true));
            this.ctrlExchangeRate.Location = new System.Drawing.Point(115, 108);
            this.ctrlExchangeRate.Name = "ctrlExchangeRate";
            this.ctrlExchangeRate.Size = new System.Drawing.Size(165, 20);
            this.ctrlExchangeRate.TabIndex = 4;
            this.ctrlExchangeRate.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlTotalCosts
            // 
            this.ctrlTotalCosts.Location = new System.Drawing.Point(262, 58);
            this.ctrlTotalCosts.Name = "ctrlTotalCosts";
            this.ctrlTotalCosts.OnlyShowTriangle = true;
            this.ctrlTotalCosts.Size = new System.Drawing.Size(18, 21);
            this.ctrlTotalCosts.TabIndex = 40;
            // 
            // label20
            // 
            this.label20.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label20.Location = new System.Drawing.Point(290, 8);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(2, 180);
            // 
            // lblReqShipDate
            // 
            this.lblReqShipDate.AutoSize = true;
            this.lblReqShipDate.Location = new System.Drawing.Point(300, 11);
            this.lblReqShipDate.Name = "lblReqShipDate";
            this.lblReqShipDate.Size = new System.Drawing.Size(93, 14);
            this.lblReqShipDate.Text = "Req. Ship Date:";
            // 
            // ctrlReqShipDate
            // 
            this.ctrlReqShipDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "RequestShipDate", true));
            this.ctrlReqShipDate.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlReqShipDate.Location = new System.Drawing.Point(395, 8);
            this.ctrlReqShipDate.Name = "ctrlReqShipDate";
            this.ctrlReqShipDate.Size = new System.Drawing.Size(200, 21);
            this.ctrlReqShipDate.TabIndex = 5;
            // 
            // lblOrderRemarks
            // 
            this.lblOrderRemarks.AutoSize = true;
            this.lblOrderRemarks.Location = new System.Drawing.Point(300, 36);
            this.lblOrderRemarks.Name = "lblOrderRemarks";
            this.lblOrderRemarks.Size = new System.Drawing.Size(49, 14);
            this.lblOrderRemarks.Text = "Remarks:";
            // 
            // ctrlOrderRemarks
            // 
            this.ctrlOrderRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "OrderRemarks", true));
            this.ctrlOrderRemarks.Location = new System.Drawing.Point(395, 33);
            this.ctrlOrderRemarks.Multiline = true;
            this.ctrlOrderRemarks.Name = "ctrlOrderRemarks";
            this.ctrlOrderRemarks.Size = new System.Drawing.Size(200, 70);
            this.ctrlOrderRemarks.TabIndex = 6;
            // 
            // ctrlQuickOrder
            // 
            this.ctrlQuickOrder.Location = new System.Drawing.Point(395, 112);
            this.ctrlQuickOrder.Name = "ctrlQuickOrder";
            this.ctrlQuickOrder.Size = new System.Drawing.Size(130, 23);
            this.ctrlQuickOrder.TabIndex = 7;
            this.ctrlQuickOrder.Text = "Auto Fill";
            this.ctrlQuickOrder.UseVisualStyleBackColor = true;
            this.ctrlQuickOrder.Click += new System.EventHandler(this.ctrlQuickOrder_Click);
            // 
            // ctrlCompleteOrder
            // 
            this.ctrlCompleteOrder.Location = new System.Drawing.Point(395, 140);
            this.ctrlCompleteOrder.Name = "ctrlCompleteOrder";
            this.ctrlCompleteOrder.Size = new System.Drawing.Size(130, 23);
            this.ctrlCompleteOrder.TabIndex = 8;
            this.ctrlCompleteOrder.Text = "Complete Order";
            this.ctrlCompleteOrder.UseVisualStyleBackColor = true;
            this.ctrlCompleteOrder.Click += new System.EventHandler(this.ctrlCompleteOrder_Click);
            this.ctrlCompleteOrder.EnabledChanged += new System.EventHandler(this.ctrlCompleteOrder_EnabledChanged);
            // 
            // ctrlCancelOrder
            // 
            this.ctrlCancelOrder.Location = new System.Drawing.Point(395, 168);
            this.ctrlCancelOrder.Name = "ctrlCancelOrder";
            this.ctrlCancelOrder.Size = new System.Drawing.Size(130, 23);
            this.ctrlCancelOrder.TabIndex = 9;
            this.ctrlCancelOrder.Text = "Cancel Order";
            this.ctrlCancelOrder.UseVisualStyleBackColor = true;
            this.ctrlCancelOrder.Click += new System.EventHandler(this.ctrlCancelOrder_Click);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(640, 11);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(62, 14);
            this.label13.Text = "Sub-Total:";
            // 
            // ctrlOrderSubTotal
            // 
            this.ctrlOrderSubTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderSubTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "OrderSubTotal", true));
            this.ctrlOrderSubTotal.Location = new System.Drawing.Point(735, 8);
            this.ctrlOrderSubTotal.Name = "ctrlOrderSubTotal";
            this.ctrlOrderSubTotal.ReadOnly = true;
            this.ctrlOrderSubTotal.Size = new System.Drawing.Size(110, 20);
            this.ctrlOrderSubTotal.TabIndex = 10;
            this.ctrlOrderSubTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Tax1Name", true));
            this.label14.Location = new System.Drawing.Point(640, 34);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(37, 14);
            this.label14.Text = "Tax 1:";
            // 
            // ctrlOrderTax1
            // 
            this.ctrlOrderTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderTax1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "OrderTax1", true));
            this.ctrlOrderTax1.Location = new System.Drawing.Point(735, 31);
            this.ctrlOrderTax1.Name = "ctrlOrderTax1";
            this.ctrlOrderTax1.Size = new System.Drawing.Size(110, 20);
            this.ctrlOrderTax1.TabIndex = 11;
            this.ctrlOrderTax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlLblOrderTax2
            // 
            this.ctrlLblOrderTax2.AutoSize = true;
            this.ctrlLblOrderTax2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Tax2Name", true));
            this.ctrlLblOrderTax2.Location = new System.Drawing.Point(640, 57);
            this.ctrlLblOrderTax2.Name = "ctrlLblOrderTax2";
            this.ctrlLblOrderTax2.Size = new System.Drawing.Size(37, 14);
            this.ctrlLblOrderTax2.Text = "Tax 2:";
            // 
            // ctrlOrderTax2
            // 
            this.ctrlOrderTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderTax2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "OrderTax2", true));
            this.ctrlOrderTax2.Location = new System.Drawing.Point(735, 54);
            this.ctrlOrderTax2.Name = "ctrlOrderTax2";
            this.ctrlOrderTax2.Size = new System.Drawing.Size(110, 20);
            this.ctrlOrderTax2.TabIndex = 12;
            this.ctrlOrderTax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlLblOrderExtra
            // 
            this.ctrlLblOrderExtra.AutoSize = true;
            this.ctrlLblOrderExtra.Location = new System.Drawing.Point(640, 80);
            this.ctrlLblOrderExtra.Name = "ctrlLblOrderExtra";
            this.ctrlLblOrderExtra.Size = new System.Drawing.Size(49, 14);
            this.ctrlLblOrderExtra.Text = "Freight:";
            // 
            // ctrlOrderExtra
            // 
            this.ctrlOrderExtra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderExtra.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.purchaseOrderBindingSource, "OrderExtra", true));
            this.ctrlOrderExtra.DataBindings["NullableValue"].DataSourceNullValue = null;
            this.ctrlOrderExtra.Location = new System.Drawing.Point(735, 77);
            this.ctrlOrderExtra.Name = "ctrlOrderExtra";
            this.ctrlOrderExtra.Size = new System.Drawing.Size(110, 20);
            this.ctrlOrderExtra.TabIndex = 13;
            this.ctrlOrderExtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlLblOrderTotal
            // 
            this.ctrlLblOrderTotal.AutoSize = true;
            this.ctrlLblOrderTotal.Location = new System.Drawing.Point(640, 107);
            this.ctrlLblOrderTotal.Name = "ctrlLblOrderTotal";
            this.ctrlLblOrderTotal.Size = new System.Drawing.Size(37, 14);
            this.ctrlLblOrderTotal.Text = "Total:";
            // 
            // ctrlOrderTotal
            // 
            this.ctrlOrderTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "OrderTotal", true));
            this.ctrlOrderTotal.Location = new System.Drawing.Point(735, 104);
            this.ctrlOrderTotal.Name = "ctrlOrderTotal";
            this.ctrlOrderTotal.ReadOnly = true;
            this.ctrlOrderTotal.Size = new System.Drawing.Size(110, 20);
            this.ctrlOrderTotal.TabIndex = 14;
            this.ctrlOrderTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlOrderEstimatedMetrics
            // 
            this.ctrlOrderEstimatedMetrics.Location = new System.Drawing.Point(847, 77);
            this.ctrlOrderEstimatedMetrics.Name = "ctrlOrderEstimatedMetrics";
            this.ctrlOrderEstimatedMetrics.OnlyShowTriangle = true;
            this.ctrlOrderEstimatedMetrics.Size = new System.Drawing.Size(18, 20);
            this.ctrlOrderEstimatedMetrics.TabIndex = 40;
            // 
            // ctrlReceiveTable
            // 
            this.ctrlReceiveTable.AllowUserToResizeRows = false;
            this.ctrlReceiveTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlReceiveTable.AutoGenerateColumns = false;
            this.ctrlReceiveTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlReceiveTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.receiveNameColumn,
            this.receiveDescriptionColumn,
            this.receiveVendorProductCodeColumn,
            this.receiveQuantityColumn,
            this.receiveLocationColumn,
            this.receiveSublocationColumn,
            this.receiveDateColumn,
            this.receiveIsReceivedColumn});
            this.ctrlReceiveTable.DataSource = this.purchaseOrderReceiveLineListBindingSource;
            this.ctrlReceiveTable.Location = new System.Drawing.Point(3, 3);
            this.ctrlReceiveTable.Name = "ctrlReceiveTable";
            this.ctrlReceiveTable.RowHeadersWidth = 25;
            this.ctrlReceiveTable.Size = new System.Drawing.Size(866, 370);
            this.ctrlReceiveTable.TabIndex = 0;
            this.ctrlReceiveTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ctrlReceiveTable_RowsAdded);
            this.ctrlReceiveTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.ctrlReceiveTable_RowsRemoved);
            this.ctrlReceiveTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlReceiveTable_DataError);
            this.ctrlReceiveTable.VisibleChanged += new System.EventHandler(this.ctrlReceiveTable_VisibleChanged);
            // 
            // receiveNameColumn
            // 
            this.receiveNameColumn.DataPropertyName = "ProdId";
            this.receiveNameColumn.HeaderText = "Item";
            this.receiveNameColumn.Name = "receiveNameColumn";
            this.receiveNameColumn.Width = 130;
            // 
            // receiveDescriptionColumn
            // 
            this.receiveDescriptionColumn.DataPropertyName = "Description";
            this.receiveDescriptionColumn.HeaderText = "Description";
            this.receiveDescriptionColumn.Name = "receiveDescriptionColumn";
            this.receiveDescriptionColumn.Width = 130;
            // 
            // receiveVendorProductCodeColumn
            // 
            this.receiveVendorProductCodeColumn.DataPropertyName = "VendorItemCode";
            this.receiveVendorProductCodeColumn.HeaderText = "Vendor Product Code";
            this.receiveVendorProductCodeColumn.Name = "receiveVendorProductCodeColumn";
            this.receiveVendorProductCodeColumn.Width = 100;
            // 
            // receiveQuantityColumn
            // 
            this.receiveQuantityColumn.DataPropertyName = "QuantityStruct";
            this.receiveQuantityColumn.HeaderText = "Quantity";
            this.receiveQuantityColumn.LocationSourceProperty = "LocationId";
            this.receiveQuantityColumn.Name = "receiveQuantityColumn";
            this.receiveQuantityColumn.Width = 80;
            // 
            // receiveLocationColumn
            // 
            this.receiveLocationColumn.DataPropertyName = "LocationId";
            this.receiveLocationColumn.HeaderText = "Location";
            this.receiveLocationColumn.Name = "receiveLocationColumn";
            this.receiveLocationColumn.Width = 110;
            // 
            // receiveSublocationColumn
            // 
            this.receiveSublocationColumn.DataPropertyName = "Sublocation";
            this.receiveSublocationColumn.HeaderText = "Sublocation";
            this.receiveSublocationColumn.Name = "receiveSublocationColumn";
            this.receiveSublocationColumn.Width = 90;
            // 
            // receiveDateColumn
            // 
            this.receiveDateColumn.DataPropertyName = "ReceiveDate";
            this.receiveDateColumn.HeaderText = "Received";
            this.receiveDateColumn.Name = "receiveDateColumn";
            this.receiveDateColumn.Width = 80;
            // 
            // receiveIsReceivedColumn
            // 
            this.receiveIsReceivedColumn.HeaderText = "";
            this.receiveIsReceivedColumn.Name = "receiveIsReceivedColumn";
            this.receiveIsReceivedColumn.Text = "Receive";
            this.receiveIsReceivedColumn.Width = 70;
            // 
            // label7
            // 
            this.label7.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(8, 385);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 14);
            this.label7.Text = "Remarks:";
            // 
            // ctrlReceiveRemarks
            // 
            this.ctrlReceiveRemarks.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ctrlReceiveRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReceiveRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "ReceiveRemarks", true));
            this.ctrlReceiveRemarks.Location = new System.Drawing.Point(95, 382);
            this.ctrlReceiveRemarks.Multiline = true;
            this.ctrlReceiveRemarks.Name = "ctrlReceiveRemarks";
            this.ctrlReceiveRemarks.Size = new System.Drawing.Size(400, 45);
            this.ctrlReceiveRemarks.TabIndex = 1;
            // 
            // ctrlQuickReceive
            // 
            this.ctrlQuickReceive.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlQuickReceive.Location = new System.Drawing.Point(735, 382);
            this.ctrlQuickReceive.Name = "ctrlQuickReceive";
            this.ctrlQuickReceive.Size = new System.Drawing.Size(130, 23);
            this.ctrlQuickReceive.TabIndex = 2;
            this.ctrlQuickReceive.Text = "Auto Fill";
            this.ctrlQuickReceive.UseVisualStyleBackColor = true;
            this.ctrlQuickReceive.Click += new System.EventHandler(this.ctrlQuickReceive_Click);
            // 
            // ctrlReceiveAll
            // 
            this.ctrlReceiveAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlReceiveAll.Location = new System.Drawing.Point(735, 408);
            this.ctrlReceiveAll.Name = "ctrlReceiveAll";
            this.ctrlReceiveAll.Size = new System.Drawing.Size(130, 23);
            this.ctrlReceiveAll.TabIndex = 3;
            this.ctrlReceiveAll.Text = "Receive All";
            this.ctrlReceiveAll.UseVisualStyleBackColor = true;
            this.ctrlReceiveAll.Click += new System.EventHandler(this.ctrlReceiveAll_Click);
            // 
            // ctrlPaymentTable
            // 
            this.ctrlPaymentTable.AllowUserToResizeRows = false;
            this.ctrlPaymentTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlPaymentTable.AutoGenerateColumns = false;
            this.ctrlPaymentTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlPaymentTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.paymentNameColumn,
            this.paymentDescriptionColumn,
            this.paymentVendorProductCodeColumn,
            this.paymentQuantityColumn,
            this.paymentUnitPriceColumn,
            this.paymentDiscountColumn,
            this.paymentItemTaxCodeColumn,
            this.paymentSubtotalColumn});
            this.ctrlPaymentTable.DataSource = this.purchaseOrderPaymentLineListBindingSource;
            this.ctrlPaymentTable.Location = new System.Drawing.Point(3, 3);
            this.ctrlPaymentTable.Name = "ctrlPaymentTable";
            this.ctrlPaymentTable.RowHeadersWidth = 25;
            this.ctrlPaymentTable.Size = new System.Drawing.Size(866, 226);
            this.ctrlPaymentTable.TabIndex = 0;
            this.ctrlPaymentTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ctrlPaymentTable_RowsAdded);
            this.ctrlPaymentTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.ctrlPaymentTable_RowsRemoved);
            this.ctrlPaymentTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlPaymentTable_DataError);
            // 
            // paymentNameColumn
            // 
            this.paymentNameColumn.DataPropertyName = "ProdId";
            this.paymentNameColumn.HeaderText = "Item";
            this.paymentNameColumn.Name = "paymentNameColumn";
            this.paymentNameColumn.Width = 150;
            // 
            // paymentDescriptionColumn
            // 
            this.paymentDescriptionColumn.DataPropertyName = "Description";
            this.paymentDescriptionColumn.HeaderText = "Description";
            this.paymentDescriptionColumn.Name = "paymentDescriptionColumn";
            this.paymentDescriptionColumn.Width = 150;
            // 
            // paymentVendorProductCodeColumn
            // 
            this.paymentVendorProductCodeColumn.DataPropertyName = "VendorItemCode";
            this.paymentVendorProductCodeColumn.HeaderText = "Vendor Product Code";
            this.paymentVendorProductCodeColumn.Name = "paymentVendorProductCodeColumn";
            this.paymentVendorProductCodeColumn.Width = 100;
            // 
            // paymentQuantityColumn
            // 
            this.paymentQuantityColumn.DataPropertyName = "QuantityStruct";
            this.paymentQuantityColumn.HeaderText = "Quantity";
            this.paymentQuantityColumn.Name = "paymentQuantityColumn";
            this.paymentQuantityColumn.Width = 80;
            // 
            // paymentUnitPriceColumn
            // 
            this.paymentUnitPriceColumn.DataPropertyName = "UnitPrice";
            this.paymentUnitPriceColumn.HeaderText = "Unit Price";
            this.paymentUnitPriceColumn.Name = "paymentUnitPriceColumn";
            this.paymentUnitPriceColumn.Width = 80;
            // 
            // paymentDiscountColumn
            // 
            this.paymentDiscountColumn.DataPropertyName = "DiscountStruct";
            this.paymentDiscountColumn.HeaderText = "Discount";
            this.paymentDiscountColumn.Name = "paymentDiscountColumn";
            this.paymentDiscountColumn.Width = 70;
            // 
            // paymentItemTaxCodeColumn
            // 
            this.paymentItemTaxCodeColumn.DataPropertyName = "ItemTaxCodeId";
            this.paymentItemTaxCodeColumn.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.ItemTaxCode;
            this.paymentItemTaxCodeColumn.HeaderText = "Tax Code";
            this.paymentItemTaxCodeColumn.Name = "paymentItemTaxCodeColumn";
            this.paymentItemTaxCodeColumn.Width = 80;
            // 
            // paymentSubtotalColumn
            // 
            this.paymentSubtotalColumn.DataPropertyName = "SubTotal";
            this.paymentSubtotalColumn.HeaderText = "Sub-Total";
            this.paymentSubtotalColumn.Name = "paymentSubtotalColumn";
            this.paymentSubtotalColumn.ReadOnly = true;
            this.paymentSubtotalColumn.Width = 90;
            // 
            // ctrlCustomPanel18
            // 
            this.ctrlCustomPanel18.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlCustomPanel18.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel18.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel18.BorderColor = System.Drawing.Color.White;
            this.ctrlCustomPanel18.Controls.Add(this.lblPaymentMethod);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaymentMethod);
            this.ctrlCustomPanel18.Controls.Add(this.lblDueDate);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlDueDate);
            this.ctrlCustomPanel18.Controls.Add(this.lblDatePaid);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlDatePaid);
            this.ctrlCustomPanel18.Controls.Add(this.label21);
            this.ctrlCustomPanel18.Controls.Add(this.label27);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaymentRemarks);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaid);
            this.ctrlCustomPanel18.Controls.Add(this.label9);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaymentSubtotal);
            this.ctrlCustomPanel18.Controls.Add(this.label43);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaymentTax1);
            this.ctrlCustomPanel18.Controls.Add(this.label40);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaymentTax2);
            this.ctrlCustomPanel18.Controls.Add(this.lblPaymentExtra);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaymentExtra);
            this.ctrlCustomPanel18.Controls.Add(this.label47);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaymentTotal);
            this.ctrlCustomPanel18.Controls.Add(this.label36);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaymentPaid);
            this.ctrlCustomPanel18.Controls.Add(this.label28);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaymentBalance);
            this.ctrlCustomPanel18.Controls.Add(this.ctrlPaymentEstimatedMetrics);
            this.ctrlCustomPanel18.Location = new System.Drawing.Point(3, 232);
            this.ctrlCustomPanel18.Name = "ctrlCustomPanel18";
            this.ctrlCustomPanel18.Size = new System.Drawing.Size(866, 200);
            this.ctrlCustomPanel18.TabIndex = 1;
            // 
            // lblPaymentMethod
            // 
            this.lblPaymentMethod.AutoSize = true;
            this.lblPaymentMethod.Location = new System.Drawing.Point(8, 11);
            this.lblPaymentMethod.Name = "lblPaymentMethod";
            this.lblPaymentMethod.Size = new System.Drawing.Size(93, 14);
            this.lblPaymentMethod.Text = "Payment Method:";
            // 
            // ctrlPaymentMethod
            // 
            this.ctrlPaymentMethod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "PaymentMethod", true));
            this.ctrlPaymentMethod.Location = new System.Drawing.Point(115, 8);
            this.ctrlPaymentMethod.Name = "ctrlPaymentMethod";
            this.ctrlPaymentMethod.Size = new System.Drawing.Size(165, 21);
            this.ctrlPaymentMethod.TabIndex = 0;
            // 
            // lblDueDate
            // 
            this.lblDueDate.AutoSize = true;
            this.lblDueDate.Location = new System.Drawing.Point(8, 36);
            this.lblDueDate.Name = "lblDueDate";
            this.lblDueDate.Size = new System.Drawing.Size(55, 14);
            this.lblDueDate.Text = "Due Date:";
            // 
            // ctrlDueDate
            // 
            this.ctrlDueDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "DueDate", true));
            this.ctrlDueDate.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlDueDate.Location = new System.Drawing.Point(115, 33);
            this.ctrlDueDate.Name = "ctrlDueDate";
            this.ctrlDueDate.Size = new System.Drawing.Size(165, 21);
            this.ctrlDueDate.TabIndex = 1;
            // 
            // lblDatePaid
            // 
            this.lblDatePaid.AutoSize = true;
            this.lblDatePaid.Location = new System.Drawing.Point(8, 61);
            this.lblDatePaid.Name = "lblDatePaid";
            this.lblDatePaid.Size = new System.Drawing.Size(62, 14);
            this.lblDatePaid.Text = "Date Paid:";
            // 
            // ctrlDatePaid
            // 
            this.ctrlDatePaid.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "DatePaid", true));
            this.ctrlDatePaid.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlDatePaid.Location = new System.Drawing.Point(115, 58);
            this.ctrlDatePaid.Name = "ctrlDatePaid";
            this.ctrlDatePaid.Size = new System.Drawing.Size(165, 21);
            this.ctrlDatePaid.TabIndex = 2;
            // 
            // label21
            // 
            this.label21.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label21.Location = new System.Drawing.Point(290, 8);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(2, 180);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(300, 11);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(49, 14);
            this.label27.Text = "Remarks:";
            // 
            // ctrlPaymentRemarks
            // 
            this.ctrlPaymentRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPaymentRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "PaymentRemarks", true));
            this.ctrlPaymentRemarks.Location = new System.Drawing.Point(395, 8);
            this.ctrlPaymentRemarks.Multiline = true;
            this.ctrlPaymentRemarks.Name = "ctrlPaymentRemarks";
            this.ctrlPaymentRemarks.Size = new System.Drawing.Size(200, 70);
            this.ctrlPaymentRemarks.TabIndex = 3;
            // 
            // ctrlPaid
            // 
            this.ctrlPaid.Location = new System.Drawing.Point(395, 168);
            this.ctrlPaid.Name = "ctrlPaid";
            this.ctrlPaid.Size = new System.Drawing.Size(130, 23);
            this.ctrlPaid.TabIndex = 4;
            this.ctrlPaid.Text = "Pay";
            this.ctrlPaid.UseVisualStyleBackColor = true;
            this.ctrlPaid.Click += new System.EventHandler(this.ctrlPaid_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(640, 11);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(62, 14);
            this.label9.Text = "Sub-Total:";
            // 
            // ctrlPaymentSubtotal
            // 
            this.ctrlPaymentSubtotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPaymentSubtotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "PaymentSubtotal", true));
            this.ctrlPaymentSubtotal.Location = new System.Drawing.Point(735, 8);
            this.ctrlPaymentSubtotal.Name = "ctrlPaymentSubtotal";
            this.ctrlPaymentSubtotal.ReadOnly = true;
            this.ctrlPaymentSubtotal.Size = new System.Drawing.Size(110, 20);
            this.ctrlPaymentSubtotal.TabIndex = 5;
            this.ctrlPaymentSubtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Tax1Name", true));
            this.label43.Location = new System.Drawing.Point(640, 34);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(37, 14);
            this.label43.Text = "Tax 1:";
            // 
            // ctrlPaymentTax1
            // 
            this.ctrlPaymentTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPaymentTax1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "PaymentTax1", true));
            this.ctrlPaymentTax1.Location = new System.Drawing.Point(735, 31);
            this.ctrlPaymentTax1.Name = "ctrlPaymentTax1";
            this.ctrlPaymentTax1.Size = new System.Drawing.Size(110, 20);
            this.ctrlPaymentTax1.TabIndex = 6;
            this.ctrlPaymentTax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Tax2Name", true));
            this.label40.Location = new System.Drawing.Point(640, 57);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(37, 14);
            this.label40.Text = "Tax 2:";
            // 
            // ctrlPaymentTax2
            // 
            this.ctrlPaymentTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPaymentTax2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "PaymentTax2", true));
            this.ctrlPaymentTax2.Location = new System.Drawing.Point(735, 54);
            this.ctrlPaymentTax2.Name = "ctrlPaymentTax2";
            this.ctrlPaymentTax2.Size = new System.Drawing.Size(110, 20);
            this.ctrlPaymentTax2.TabIndex = 7;
            this.ctrlPaymentTax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblPaymentExtra
            // 
            this.lblPaymentExtra.AutoSize = true;
            this.lblPaymentExtra.Location = new System.Drawing.Point(640, 80);
            this.lblPaymentExtra.Name = "lblPaymentExtra";
            this.lblPaymentExtra.Size = new System.Drawing.Size(49, 14);
            this.lblPaymentExtra.Text = "Freight:";
            // 
            // ctrlPaymentExtra
            // 
            this.ctrlPaymentExtra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPaymentExtra.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.purchaseOrderBindingSource, "PaymentExtra", true));
            this.ctrlPaymentExtra.DataBindings["NullableValue"].DataSourceNullValue = null;
            this.ctrlPaymentExtra.Location = new System.Drawing.Point(735, 77);
            this.ctrlPaymentExtra.Name = "ctrlPaymentExtra";
            this.ctrlPaymentExtra.Size = new System.Drawing.Size(110, 20);
            this.ctrlPaymentExtra.TabIndex = 8;
            this.ctrlPaymentExtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(640, 107);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(37, 14);
            this.label47.Text = "Total:";
            // 
            // ctrlPaymentTotal
            // 
            this.ctrlPaymentTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPaymentTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "PaymentTotal", true));
            this.ctrlPaymentTotal.Location = new System.Drawing.Point(735, 104);
            this.ctrlPaymentTotal.Name = "ctrlPaymentTotal";
            this.ctrlPaymentTotal.ReadOnly = true;
            this.ctrlPaymentTotal.Size = new System.Drawing.Size(110, 20);
            this.ctrlPaymentTotal.TabIndex = 9;
            this.ctrlPaymentTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(640, 130);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(31, 14);
            this.label36.Text = "Paid:";
            // 
            // ctrlPaymentPaid
            // 
            this.ctrlPaymentPaid.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPaymentPaid.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "AmountPaid", true));
            this.ctrlPaymentPaid.Location = new System.Drawing.Point(735, 127);
            this.ctrlPaymentPaid.Name = "ctrlPaymentPaid";
            this.ctrlPaymentPaid.Size = new System.Drawing.Size(110, 20);
            this.ctrlPaymentPaid.TabIndex = 10;
            this.ctrlPaymentPaid.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(640, 157);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(49, 14);
            this.label28.Text = "Balance:";
            // 
            // ctrlPaymentBalance
            // 
            this.ctrlPaymentBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPaymentBalance.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "PaymentBalance", true));
            this.ctrlPaymentBalance.Location = new System.Drawing.Point(735, 154);
            this.ctrlPaymentBalance.Name = "ctrlPaymentBalance";
            this.ctrlPaymentBalance.ReadOnly = true;
            this.ctrlPaymentBalance.Size = new System.Drawing.Size(110, 20);
            this.ctrlPaymentBalance.TabIndex = 11;
            this.ctrlPaymentBalance.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlPaymentBalance.TextChanged += new System.EventHandler(this.ctrlCurrency10_TextChanged);
            // 
            // ctrlPaymentEstimatedMetrics
            // 
            this.ctrlPaymentEstimatedMetrics.Location = new System.Drawing.Point(847, 77);
            this.ctrlPaymentEstimatedMetrics.Name = "ctrlPaymentEstimatedMetrics";
            this.ctrlPaymentEstimatedMetrics.OnlyShowTriangle = true;
            this.ctrlPaymentEstimatedMetrics.Size = new System.Drawing.Size(18, 20);
            this.ctrlPaymentEstimatedMetrics.TabIndex = 40;
            // 
            // ctrlReturnTable
            // 
            this.ctrlReturnTable.AllowUserToResizeRows = false;
            this.ctrlReturnTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlReturnTable.AutoGenerateColumns = false;
            this.ctrlReturnTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlReturnTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.returnNameColumn,
            this.returnDescriptionColumn,
            this.returnVendorProductCodeColumn,
            this.returnQuantityColumn,
            this.returnUnitPriceColumn,
            this.returnDiscountColumn,
            this.returnItemTaxCodeColumn,
            this.returnSubtotalColumn});
            this.ctrlReturnTable.DataSource = this.purchaseOrderReturnLineListBindingSource;
            this.ctrlReturnTable.Location = new System.Drawing.Point(3, 3);
            this.ctrlReturnTable.Name = "ctrlReturnTable";
            this.ctrlReturnTable.RowHeadersWidth = 25;
            this.ctrlReturnTable.Size = new System.Drawing.Size(866, 226);
            this.ctrlReturnTable.TabIndex = 0;
            this.ctrlReturnTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ctrlReturnTable_RowsAdded);
            this.ctrlReturnTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.ctrlReturnTable_RowsRemoved);
            this.ctrlReturnTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlReturnTable_DataError);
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
            // returnVendorProductCodeColumn
            // 
            this.returnVendorProductCodeColumn.DataPropertyName = "VendorItemCode";
            this.returnVendorProductCodeColumn.HeaderText = "Vendor Product Code";
            this.returnVendorProductCodeColumn.Name = "returnVendorProductCodeColumn";
            this.returnVendorProductCodeColumn.Width = 100;
            // 
            // returnQuantityColumn
            // 
            this.returnQuantityColumn.DataPropertyName = "QuantityStruct";
            this.returnQuantityColumn.HeaderText = "Quantity";
            this.returnQuantityColumn.Name = "returnQuantityColumn";
            this.returnQuantityColumn.Width = 80;
            // 
            // returnUnitPriceColumn
            // 
            this.returnUnitPriceColumn.DataPropertyName = "UnitPrice";
            this.returnUnitPriceColumn.HeaderText = "Unit Price";
            this.returnUnitPriceColumn.Name = "returnUnitPriceColumn";
            this.returnUnitPriceColumn.Width = 80;
            // 
            // returnDiscountColumn
            // 
            this.returnDiscountColumn.DataPropertyName = "DiscountStruct";
            this.returnDiscountColumn.HeaderText = "Discount";
            this.returnDiscountColumn.Name = "returnDiscountColumn";
            this.returnDiscountColumn.Width = 70;
            // 
            // returnItemTaxCodeColumn
            // 
            this.returnItemTaxCodeColumn.DataPropertyName = "ItemTaxCodeId";
            this.returnItemTaxCodeColumn.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.ItemTaxCode;
            this.returnItemTaxCodeColumn.HeaderText = "Tax Code";
            this.returnItemTaxCodeColumn.Name = "returnItemTaxCodeColumn";
            this.returnItemTaxCodeColumn.Width = 80;
            // 
            // returnSubtotalColumn
            // 
            this.returnSubtotalColumn.DataPropertyName = "SubTotal";
            this.returnSubtotalColumn.HeaderText = "Sub-Total";
            this.returnSubtotalColumn.Name = "returnSubtotalColumn";
            this.returnSubtotalColumn.ReadOnly = true;
            this.returnSubtotalColumn.Width = 90;
            // 
            // ctrlCustomPanel20
            // 
            this.ctrlCustomPanel20.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlCustomPanel20.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel20.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel20.BorderColor = System.Drawing.Color.White;
            this.ctrlCustomPanel20.Controls.Add(this.label35);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnDate);
            this.ctrlCustomPanel20.Controls.Add(this.label22);
            this.ctrlCustomPanel20.Controls.Add(this.label38);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnRemarks);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlQuickReturn);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlRefund);
            this.ctrlCustomPanel20.Controls.Add(this.label30);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnSubtotal);
            this.ctrlCustomPanel20.Controls.Add(this.label18);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnTax1);
            this.ctrlCustomPanel20.Controls.Add(this.label12);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnTax2);
            this.ctrlCustomPanel20.Controls.Add(this.lblReturnExtra);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnExtra);
            this.ctrlCustomPanel20.Controls.Add(this.label26);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnTotal);
            this.ctrlCustomPanel20.Controls.Add(this.label11);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnFee);
            this.ctrlCustomPanel20.Controls.Add(this.label15);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnRefunded);
            this.ctrlCustomPanel20.Controls.Add(this.label2);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnCredit);
            this.ctrlCustomPanel20.Controls.Add(this.ctrlReturnEstimatedMetrics);
            this.ctrlCustomPanel20.Location = new System.Drawing.Point(3, 232);
            this.ctrlCustomPanel20.Name = "ctrlCustomPanel20";
            this.ctrlCustomPanel20.Size = new System.Drawing.Size(866, 200);
            this.ctrlCustomPanel20.TabIndex = 1;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(8, 11);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(74, 14);
            this.label35.Text = "Return Date:";
            // 
            // ctrlReturnDate
            // 
            this.ctrlReturnDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "ReturnDate", true));
            this.ctrlReturnDate.DataBindings["Text"].DataSourceNullValue = null;
            this.ctrlReturnDate.Location = new System.Drawing.Point(115, 8);
            this.ctrlReturnDate.Name = "ctrlReturnDate";
            this.ctrlReturnDate.Size = new System.Drawing.Size(165, 21);
            this.ctrlReturnDate.TabIndex = 0;
            // 
            // label22
            // 
            this.label22.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label22.Location = new System.Drawing.Point(290, 8);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(2, 180);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Location = new System.Drawing.Point(300, 11);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(49, 14);
            this.label38.Text = "Remarks:";
            // 
            // ctrlReturnRemarks
            // 
            this.ctrlReturnRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "ReturnRemarks", true));
            this.ctrlReturnRemarks.Location = new System.Drawing.Point(395, 8);
            this.ctrlReturnRemarks.Multiline = true;
            this.ctrlReturnRemarks.Name = "ctrlReturnRemarks";
            this.ctrlReturnRemarks.Size = new System.Drawing.Size(200, 70);
            this.ctrlReturnRemarks.TabIndex = 1;
            // 
            // ctrlQuickReturn
            // 
            this.ctrlQuickReturn.Location = new System.Drawing.Point(395, 140);
            this.ctrlQuickReturn.Name = "ctrlQuickReturn";
            this.ctrlQuickReturn.Size = new System.Drawing.Size(130, 23);
            this.ctrlQuickReturn.TabIndex = 2;
            this.ctrlQuickReturn.Text = "Auto Fill";
            this.ctrlQuickReturn.UseVisualStyleBackColor = true;
            this.ctrlQuickReturn.Click += new System.EventHandler(this.ctrlQuickReturn_Click);
            // 
            // ctrlRefund
            // 
            this.ctrlRefund.Location = new System.Drawing.Point(395, 168);
            this.ctrlRefund.Name = "ctrlRefund";
            this.ctrlRefund.Size = new System.Drawing.Size(130, 23);
            this.ctrlRefund.TabIndex = 3;
            this.ctrlRefund.Text = "Refund";
            this.ctrlRefund.UseVisualStyleBackColor = true;
            this.ctrlRefund.Click += new System.EventHandler(this.ctrlRefund_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(640, 11);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(62, 14);
            this.label30.Text = "Sub-Total:";
            // 
            // ctrlReturnSubtotal
            // 
            this.ctrlReturnSubtotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnSubtotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "ReturnSubTotal", true));
            this.ctrlReturnSubtotal.Location = new System.Drawing.Point(735, 8);
            this.ctrlReturnSubtotal.Name = "ctrlReturnSubtotal";
            this.ctrlReturnSubtotal.ReadOnly = true;
            this.ctrlReturnSubtotal.Size = new System.Drawing.Size(110, 20);
            this.ctrlReturnSubtotal.TabIndex = 4;
            this.ctrlReturnSubtotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Tax1Name", true));
            this.label18.Location = new System.Drawing.Point(640, 34);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(37, 14);
            this.label18.Text = "Tax 1:";
            // 
            // ctrlReturnTax1
            // 
            this.ctrlReturnTax1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnTax1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "ReturnTax1", true));
            this.ctrlReturnTax1.Location = new System.Drawing.Point(735, 31);
            this.ctrlReturnTax1.Name = "ctrlReturnTax1";
            this.ctrlReturnTax1.Size = new System.Drawing.Size(110, 20);
            this.ctrlReturnTax1.TabIndex = 5;
            this.ctrlReturnTax1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "Tax2Name", true));
            this.label12.Location = new System.Drawing.Point(640, 57);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(37, 14);
            this.label12.Text = "Tax 2:";
            // 
            // ctrlReturnTax2
            // 
            this.ctrlReturnTax2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnTax2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "ReturnTax2", true));
            this.ctrlReturnTax2.Location = new System.Drawing.Point(735, 54);
            this.ctrlReturnTax2.Name = "ctrlReturnTax2";
            this.ctrlReturnTax2.Size = new System.Drawing.Size(110, 20);
            this.ctrlReturnTax2.TabIndex = 6;
            this.ctrlReturnTax2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblReturnExtra
            // 
            this.lblReturnExtra.AutoSize = true;
            this.lblReturnExtra.Location = new System.Drawing.Point(640, 80);
            this.lblReturnExtra.Name = "lblReturnExtra";
            this.lblReturnExtra.Size = new System.Drawing.Size(49, 14);
            this.lblReturnExtra.Text = "Freight:";
            // 
            // ctrlReturnExtra
            // 
            this.ctrlReturnExtra.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnExtra.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.purchaseOrderBindingSource, "ReturnExtra", true));
            this.ctrlReturnExtra.DataBindings["NullableValue"].DataSourceNullValue = null;
            this.ctrlReturnExtra.Location = new System.Drawing.Point(735, 77);
            this.ctrlReturnExtra.Name = "ctrlReturnExtra";
            this.ctrlReturnExtra.Size = new System.Drawing.Size(110, 20);
            this.ctrlReturnExtra.TabIndex = 7;
            this.ctrlReturnExtra.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(640, 107);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(37, 14);
            this.label26.Text = "Total:";
            // 
            // ctrlReturnTotal
            // 
            this.ctrlReturnTotal.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnTotal.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "ReturnTotal", true));
            this.ctrlReturnTotal.Location = new System.Drawing.Point(735, 104);
            this.ctrlReturnTotal.Name = "ctrlReturnTotal";
            this.ctrlReturnTotal.ReadOnly = true;
            this.ctrlReturnTotal.Size = new System.Drawing.Size(110, 20);
            this.ctrlReturnTotal.TabIndex = 8;
            this.ctrlReturnTotal.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(640, 130);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(24, 14);
            this.label11.Text = "Fee:";
            // 
            // ctrlReturnFee
            // 
            this.ctrlReturnFee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnFee.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "ReturnFee", true));
            this.ctrlReturnFee.Location = new System.Drawing.Point(735, 127);
            this.ctrlReturnFee.Name = "ctrlReturnFee";
            this.ctrlReturnFee.Size = new System.Drawing.Size(110, 20);
            this.ctrlReturnFee.TabIndex = 9;
            this.ctrlReturnFee.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(640, 153);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 14);
            this.label15.Text = "Refunded:";
            // 
            // ctrlReturnRefunded
            // 
            this.ctrlReturnRefunded.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnRefunded.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "ReturnRefunded", true));
            this.ctrlReturnRefunded.Location = new System.Drawing.Point(735, 150);
            this.ctrlReturnRefunded.Name = "ctrlReturnRefunded";
            this.ctrlReturnRefunded.Size = new System.Drawing.Size(110, 20);
            this.ctrlReturnRefunded.TabIndex = 10;
            this.ctrlReturnRefunded.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(640, 180);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 14);
            this.label2.Text = "Credit:";
            // 
            // ctrlReturnCredit
            // 
            this.ctrlReturnCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReturnCredit.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.purchaseOrderBindingSource, "ReturnCredit", true));
            this.ctrlReturnCredit.Location = new System.Drawing.Point(735, 177);
            this.ctrlReturnCredit.Name = "ctrlReturnCredit";
            this.ctrlReturnCredit.ReadOnly = true;
            this.ctrlReturnCredit.Size = new System.Drawing.Size(110, 20);
            this.ctrlReturnCredit.TabIndex = 11;
            this.ctrlReturnCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // ctrlReturnEstimatedMetrics
            // 
            this.ctrlReturnEstimatedMetrics.Location = new System.Drawing.Point(847, 77);
            this.ctrlReturnEstimatedMetrics.Name = "ctrlReturnEstimatedMetrics";
            this.ctrlReturnEstimatedMetrics.OnlyShowTriangle = true;
            this.ctrlReturnEstimatedMetrics.Size = new System.Drawing.Size(18, 20);
            this.ctrlReturnEstimatedMetrics.TabIndex = 40;
            // 
            // ctrlUnstockTable
            // 
            this.ctrlUnstockTable.AllowUserToResizeRows = false;
            this.ctrlUnstockTable.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlUnstockTable.AutoGenerateColumns = false;
            this.ctrlUnstockTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlUnstockTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.unstockNameColumn,
            this.unstockDescriptionColumn,
            this.unstockQuantityColumn,
            this.unstockLocationColumn,
            this.unstockSublocationColumn,
            this.unstockIsUnstockedColumn});
            this.ctrlUnstockTable.DataSource = this.purchaseOrderUnstockLineListBindingSource;
            this.ctrlUnstockTable.Location = new System.Drawing.Point(3, 3);
            this.ctrlUnstockTable.Name = "ctrlUnstockTable";
            this.ctrlUnstockTable.RowHeadersWidth = 25;
            this.ctrlUnstockTable.Size = new System.Drawing.Size(866, 370);
            this.ctrlUnstockTable.TabIndex = 0;
            this.ctrlUnstockTable.RowsAdded += new System.Windows.Forms.DataGridViewRowsAddedEventHandler(this.ctrlUnstockTable_RowsAdded);
            this.ctrlUnstockTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.ctrlUnstockTable_RowsRemoved);
            this.ctrlUnstockTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.ctrlUnstockTable_DataError);
            // 
            // unstockNameColumn
            // 
            this.unstockNameColumn.DataPropertyName = "ProdId";
            this.unstockNameColumn.HeaderText = "Item";
            this.unstockNameColumn.Name = "unstockNameColumn";
            this.unstockNameColumn.Width = 150;
            // 
            // unstockDescriptionColumn
            // 
            this.unstockDescriptionColumn.DataPropertyName = "Description";
            this.unstockDescriptionColumn.HeaderText = "Description";
            this.unstockDescriptionColumn.Name = "unstockDescriptionColumn";
            this.unstockDescriptionColumn.Width = 150;
            // 
            // unstockQuantityColumn
            // 
            this.unstockQuantityColumn.DataPropertyName = "QuantityStruct";
            this.unstockQuantityColumn.HeaderText = "Quantity";
            this.unstockQuantityColumn.LocationSourceProperty = "LocationId";
            this.unstockQuantityColumn.Name = "unstockQuantityColumn";
            this.unstockQuantityColumn.Width = 80;
            // 
            // unstockLocationColumn
            // 
            this.unstockLocationColumn.DataPropertyName = "LocationId";
            this.unstockLocationColumn.HeaderText = "Location";
            this.unstockLocationColumn.Name = "unstockLocationColumn";
            this.unstockLocationColumn.Width = 110;
            // 
            // unstockSublocationColumn
            // 
            this.unstockSublocationColumn.DataPropertyName = "Sublocation";
            this.unstockSublocationColumn.HeaderText = "Sublocation";
            this.unstockSublocationColumn.Name = "unstockSublocationColumn";
            this.unstockSublocationColumn.Width = 90;
            // 
            // unstockIsUnstockedColumn
            // 
            this.unstockIsUnstockedColumn.HeaderText = "";
            this.unstockIsUnstockedColumn.Name = "unstockIsUnstockedColumn";
            this.unstockIsUnstockedColumn.Text = "Unstock";
            this.unstockIsUnstockedColumn.Width = 70;
            // 
            // label8
            // 
            this.label8.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 385);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(49, 14);
            this.label8.Text = "Remarks:";
            // 
            // ctrlUnstockRemarks
            // 
            this.ctrlUnstockRemarks.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.ctrlUnstockRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlUnstockRemarks.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.purchaseOrderBindingSource, "UnstockRemarks", true));
            this.ctrlUnstockRemarks.Location = new System.Drawing.Point(95, 382);
            this.ctrlUnstockRemarks.Multiline = true;
            this.ctrlUnstockRemarks.Name = "ctrlUnstockRemarks";
            this.ctrlUnstockRemarks.Size = new System.Drawing.Size(400, 45);
            this.ctrlUnstockRemarks.TabIndex = 1;
            // 
            // ctrlQuickUnstock
            // 
            this.ctrlQuickUnstock.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlQuickUnstock.Location = new System.Drawing.Point(735, 382);
            this.ctrlQuickUnstock.Name = "ctrlQuickUnstock";
            this.ctrlQuickUnstock.Size = new System.Drawing.Size(130, 23);
            this.ctrlQuickUnstock.TabIndex = 2;
            this.ctrlQuickUnstock.Text = "Auto Fill";
            this.ctrlQuickUnstock.UseVisualStyleBackColor = true;
            this.ctrlQuickUnstock.Click += new System.EventHandler(this.ctrlQuickUnstock_Click);
            // 
            // ctrlUnstockAll
            // 
            this.ctrlUnstockAll.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ctrlUnstockAll.Location = new System.Drawing.Point(735, 408);
            this.ctrlUnstockAll.Name = "ctrlUnstockAll";
            this.ctrlUnstockAll.Size = new System.Drawing.Size(130, 23);
            this.ctrlUnstockAll.TabIndex = 3;
            this.ctrlUnstockAll.Text = "Unstock All";
            this.ctrlUnstockAll.UseVisualStyleBackColor = true;
            this.ctrlUnstockAll.Click += new System.EventHandler(this.ctrlUnstockAll_Click);
            // 
            // CtrlPurchaseOrderForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.ctrlToptoolbarSplitPanel);
            this.Name = "CtrlPurchaseOrderForm";
            this.Size = new System.Drawing.Size(900, 720);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlErrorOrder)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlErrorReceive)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlErrorReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlErrorUnstock)).EndInit();
            this.ctrlToptoolbarSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.ResumeLayout(false);
            this.ctrlFormToolbar.ResumeLayout(false);
            this.ctrlFormToolbar.PerformLayout();
            this.ctrlVendorAddressesStrip.ResumeLayout(false);
            this.ctrlShipToAddressesStrip.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.ctrlMainOrderPanel.ResumeLayout(false);
            this.ctrlMainOrderPanel.PerformLayout();
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.ctrlCustomPanel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPageSWOrder.ResumeLayout(false);
            this.tabPageSWOrder.PerformLayout();
            this.tabPageOrder.ResumeLayout(false);
            this.tabPageOrder.PerformLayout();
            this.tabPageReceive.ResumeLayout(false);
            this.tabPageReceive.PerformLayout();
            this.tabPagePayment.ResumeLayout(false);
            this.tabPagePayment.PerformLayout();
            this.tabPageReturn.ResumeLayout(false);
            this.tabPageReturn.PerformLayout();
            this.tabPageUnstock.ResumeLayout(false);
            this.tabPageUnstock.PerformLayout();
            this.tabPageLessMore.ResumeLayout(false);
            this.tabPageLessMore.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlSWOrderTable)).EndInit();
            this.ctrlCustomPanel10.ResumeLayout(false);
            this.ctrlCustomPanel10.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlOrderTable)).EndInit();
            this.ctrlCustomPanel13.ResumeLayout(false);
            this.ctrlCustomPanel13.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReceiveTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPaymentTable)).EndInit();
            this.ctrlCustomPanel18.ResumeLayout(false);
            this.ctrlCustomPanel18.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlReturnTable)).EndInit();
            this.ctrlCustomPanel20.ResumeLayout(false);
            this.ctrlCustomPanel20.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlUnstockTable)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
