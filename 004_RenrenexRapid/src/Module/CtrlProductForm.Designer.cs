namespace Renrenex.Rapid.Module
{
    partial class CtrlProductForm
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
            Skybound.VisualTips.VisualTip visualTip1 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip2 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip3 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip4 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip5 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip6 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip7 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip8 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip9 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip10 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            this.productBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.productBomListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.productVendorsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.productVendorItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.itemInventoryListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.currentQtyAdjustmentBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.currentQtyAdjustmentLineListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.itemTransactionHistoryListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.itemOrderHistoryListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.enumItemTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.enumCostingMethodType = new System.Windows.Forms.BindingSource(this.components);
            this.categoryCacheListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.customFieldsBindingSource = new Renrenex.Rapid.Base.BindingSourceForPersistentObject(this.components);
            this.companyPreferencesBindingSource = new Renrenex.Rapid.Base.BindingSourceForPersistentObject(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlToptoolbarSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlFormToolbar = new System.Windows.Forms.ToolStrip();
            this.bttnNew = new System.Windows.Forms.ToolStripButton();
            this.bttnSave = new System.Windows.Forms.ToolStripButton();
            this.bttnPrint = new System.Windows.Forms.ToolStripSplitButton();
            this.bttnPrint_ProductInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.currentInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bttnPrint_ProductTransactionHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnClose = new System.Windows.Forms.ToolStripButton();
            this.bttnExport = new System.Windows.Forms.ToolStripButton();
            this.bttnCopy = new System.Windows.Forms.ToolStripButton();
            this.bttnVersions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnDeactivate = new System.Windows.Forms.ToolStripButton();
            this.bttnAttachment = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlTab = new Renrenex.Rapid.Base.CtrlStyledTab();
            this.tabPage1 = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.ctrlCategory1 = new Renrenex.Rapid.Base.CtrlCategory();
            this.label40 = new System.Windows.Forms.Label();
            this.ctrlItemType = new Renrenex.Rapid.Base.CtrlStyledComboBox();
            this.lblDescription = new System.Windows.Forms.Label();
            this.ctrlDescription = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblReordering = new System.Windows.Forms.Label();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.ctrlBarcode = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblReorderPoint = new System.Windows.Forms.Label();
            this.ctrlReorderPoint = new Renrenex.Rapid.Base.CtrlQuantity();
            this.lblReorderQuantity = new System.Windows.Forms.Label();
            this.ctrlReorderQuantity = new Renrenex.Rapid.Base.CtrlQuantity();
            this.lblLocation = new System.Windows.Forms.Label();
            this.ctrlLocation = new Renrenex.Rapid.Base.CtrlDropdownHostLocation();
            this.lblSublocation = new System.Windows.Forms.Label();
            this.ctrlSublocation = new Renrenex.Rapid.Base.CtrlDropdownHostSublocation();
            this.lblLastVendor = new System.Windows.Forms.Label();
            this.ctrlLastVendor = new Renrenex.Rapid.Base.CtrlDropdownHostVendor();
            this.label13 = new System.Windows.Forms.Label();
            this.lblItemTaxCode = new System.Windows.Forms.Label();
            this.ctrlItemTaxCode = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.ctrlPrices1 = new Renrenex.Rapid.Base.CtrlPrices();
            this.lblCostingInfo = new System.Windows.Forms.Label();
            this.lblCostingMethod = new System.Windows.Forms.Label();
            this.ctrlCostingMethod = new Renrenex.Rapid.Base.CtrlStyledComboBox();
            this.ctrlCost = new Renrenex.Rapid.Base.CtrlCurrency();
            this.ctrlLastPurchaseCost = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlAverageUnitCost = new Renrenex.Rapid.Base.CtrlCurrency2();
            this.ctrlAverageUnitCostEdit = new System.Windows.Forms.LinkLabel();
            this.label24 = new System.Windows.Forms.Label();
            this.pictureBox5 = new Renrenex.Rapid.Base.CtrlStyledPictureBox();
            this.ctrlUploadFileBttn1 = new Renrenex.Rapid.Base.CtrlUploadFileBttn();
            this.ctrlClearPictureButton = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlCustomInfoHeader1 = new System.Windows.Forms.Label();
            this.ctrlLblCustom1 = new System.Windows.Forms.Label();
            this.ctrlCustom1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom2 = new System.Windows.Forms.Label();
            this.ctrlCustom2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom3 = new System.Windows.Forms.Label();
            this.ctrlCustom3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom4 = new System.Windows.Forms.Label();
            this.ctrlCustom4 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom5 = new System.Windows.Forms.Label();
            this.ctrlCustom5 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlAddCustomFields = new System.Windows.Forms.LinkLabel();
            this.tabPage4 = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.label18 = new System.Windows.Forms.Label();
            this.lblQuantityOnHand = new System.Windows.Forms.Label();
            this.ctrlQuantityOnHand = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlCurrentQuantityTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.quantityTableLocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownLocationColumn();
            this.quantityTableSublocationColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownSublocationColumn();
            this.quantityTableQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.lblBOM = new System.Windows.Forms.Label();
            this.ctrlBomTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.bomChildProdColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownProductColumn();
            this.bomChildDescriptionColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bomQuantityColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownQuantityColumn();
            this.bomTotalCost = new Renrenex.Rapid.Base.CtrlDGVSameCurrencyColumn();
            this.lblBomTotalCosts = new System.Windows.Forms.Label();
            this.ctrlBomTotalCosts = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlBomTotalPrices = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlUomBasePanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label20 = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.ctrlUnits = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.label6 = new System.Windows.Forms.Label();
            this.ctrlSoUomName = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.lblSoConversion = new System.Windows.Forms.Label();
            this.ctrlSoUomRatio = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblSoUomDisplay = new System.Windows.Forms.Label();
            this.lblSoUomEq = new System.Windows.Forms.Label();
            this.ctrlSoUomRatioStd = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblSoUomStd = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.ctrlPoUomName = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.lblPoConversion = new System.Windows.Forms.Label();
            this.ctrlPoUomRatio = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblPoUomDisplay = new System.Windows.Forms.Label();
            this.lblPoUomEq = new System.Windows.Forms.Label();
            this.ctrlPoUomRatioStd = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblPoUomStd = new System.Windows.Forms.Label();
            this.ctrlMeasurementBasePanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.lblMeasurements = new System.Windows.Forms.Label();
            this.lblLength = new System.Windows.Forms.Label();
            this.ctrlLength = new Renrenex.Rapid.Base.CtrlQuantity();
            this.lblWidth = new System.Windows.Forms.Label();
            this.ctrlWidth = new Renrenex.Rapid.Base.CtrlQuantity();
            this.lblHeight = new System.Windows.Forms.Label();
            this.ctrlHeight = new Renrenex.Rapid.Base.CtrlQuantity();
            this.lblWeight = new System.Windows.Forms.Label();
            this.ctrlWeight = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlRemarksBasePanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.label27 = new System.Windows.Forms.Label();
            this.textBox20 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlCustomInfoBasePanel = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomInfoHeader2 = new System.Windows.Forms.Label();
            this.ctrlLblCustom6 = new System.Windows.Forms.Label();
            this.ctrlCustom6 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom7 = new System.Windows.Forms.Label();
            this.ctrlCustom7 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom8 = new System.Windows.Forms.Label();
            this.ctrlCustom8 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom9 = new System.Windows.Forms.Label();
            this.ctrlCustom9 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom10 = new System.Windows.Forms.Label();
            this.ctrlCustom10 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.tabPageMovementHistory = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.ctrlMovementHistoryDGV = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.transactionTypeColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transactionDateDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVDateTimeColumn();
            this.locationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sublocationDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVSublocationDisplay();
            this.Remarks = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.quantityBeforeDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.quantityAfterDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.CreatedUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.ctrlQuantityOnHand2 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.lblQuantityReserved = new System.Windows.Forms.Label();
            this.ctrlQuantitySold = new Renrenex.Rapid.Base.CtrlQuantity();
            this.lblQuantityOnOrder = new System.Windows.Forms.Label();
            this.ctrlQuantityOnOrder = new Renrenex.Rapid.Base.CtrlQuantity();
            this.lblQuantityAvailable = new System.Windows.Forms.Label();
            this.ctrlQuantityAvailable = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlOrderHistoryDGV = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.orderTypeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerVendorNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderDateDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVDateColumn();
            this.orderStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderTotalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.quantityDataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.unitPriceDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.subTotalDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabPageProductVendors = new System.Windows.Forms.TabPage();
            this.ctrlProductVendorsTable = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.vendorIdDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVDropdownVendorColumn();
            this.vendorPriceColumn = new Renrenex.Rapid.Base.CtrlDGVDifferentCurrencyColumn();
            this.vendorItemCodeColumn = new Renrenex.Rapid.Base.CtrlDGVTextBoxColumn();
            this.currentQtyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.adjustSelectedStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferSelectedRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.businessAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billingAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shippingAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAnotherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCurrentAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem6 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator8 = new System.Windows.Forms.ToolStripSeparator();
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.errorProvider2 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productBomListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productVendorsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productVendorItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemInventoryListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentQtyAdjustmentBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentQtyAdjustmentLineListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTransactionHistoryListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOrderHistoryListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumItemTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumCostingMethodType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryCacheListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customFieldsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyPreferencesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCurrentQuantityTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlBomTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMovementHistoryDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlOrderHistoryDGV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlProductVendorsTable)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sublocationDataGridViewTextBoxColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPrices1)).BeginInit();
            this.ctrlToptoolbarSplitPanel.Panel1.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.Panel2.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.SuspendLayout();
            this.ctrlFormToolbar.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPageMovementHistory.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPageProductVendors.SuspendLayout();
            this.ctrlUomBasePanel.SuspendLayout();
            this.ctrlMeasurementBasePanel.SuspendLayout();
            this.ctrlRemarksBasePanel.SuspendLayout();
            this.ctrlCustomInfoBasePanel.SuspendLayout();
            this.currentQtyContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // productBindingSource
            // 
            this.productBindingSource.DataSource = typeof(Product);
            // 
            // productBomListBindingSource
            // 
            this.productBomListBindingSource.DataSource = typeof(ProductBom);
            // 
            // productVendorsBindingSource
            // 
            this.productVendorsBindingSource.DataSource = typeof(ProductVendorItem);
            // 
            // productVendorItemBindingSource
            // 
            this.productVendorItemBindingSource.DataSource = typeof(ProductVendorItem);
            // 
            // itemInventoryListBindingSource
            // 
            this.itemInventoryListBindingSource.DataSource = typeof(ItemInventory);
            // 
            // currentQtyAdjustmentBindingSource
            // 
            this.currentQtyAdjustmentBindingSource.DataSource = typeof(CurrentQtyAdjustment);
            // 
            // currentQtyAdjustmentLineListBindingSource
            // 
            this.currentQtyAdjustmentLineListBindingSource.DataSource = typeof(CurrentQtyAdjustmentLine);
            // 
            // itemTransactionHistoryListBindingSource
            // 
            this.itemTransactionHistoryListBindingSource.DataSource = typeof(ItemTransactionHistory);
            // 
            // itemOrderHistoryListBindingSource
            // 
            this.itemOrderHistoryListBindingSource.DataSource = typeof(ItemOrderHistory);
            // 
            // enumItemTypeBindingSource
            // 
            this.enumItemTypeBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
            // 
            // enumCostingMethodType
            // 
            this.enumCostingMethodType.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
            // 
            // categoryCacheListBindingSource
            // 
            this.categoryCacheListBindingSource.DataSource = typeof(CategoryCacheList);
            // 
            // customFieldsBindingSource
            // 
            this.customFieldsBindingSource.DataSource = typeof(CustomFields);
            // 
            // companyPreferencesBindingSource
            // 
            this.companyPreferencesBindingSource.DataSource = typeof(CompanyPreferences);
            // 
            // ctrlToptoolbarSplitPanel
            // 
            this.ctrlToptoolbarSplitPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlToptoolbarSplitPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.ctrlToptoolbarSplitPanel.IsSplitterFixed = true;
            this.ctrlToptoolbarSplitPanel.Location = new System.Drawing.Point(0, 0);
            this.ctrlToptoolbarSplitPanel.Name = "ctrlToptoolbarSplitPanel";
            this.ctrlToptoolbarSplitPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.ctrlToptoolbarSplitPanel.Panel1.Controls.Add(this.ctrlFormToolbar);
            this.ctrlToptoolbarSplitPanel.Panel1MinSize = 23;
            this.ctrlToptoolbarSplitPanel.Panel2.Controls.Add(this.ctrlTab);
            this.ctrlToptoolbarSplitPanel.Size = new System.Drawing.Size(750, 625);
            this.ctrlToptoolbarSplitPanel.SplitterDistance = 23;
            this.ctrlToptoolbarSplitPanel.SplitterWidth = 1;
            this.ctrlToptoolbarSplitPanel.TabIndex = 1;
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
            this.bttnExport,
            this.bttnCopy,
            this.bttnVersions,
            this.toolStripSeparator2,
            this.bttnDeactivate,
            this.bttnAttachment,
            this.toolStripDropDownButton1});
            this.ctrlFormToolbar.Location = new System.Drawing.Point(0, 0);
            this.ctrlFormToolbar.Name = "ctrlFormToolbar";
            this.ctrlFormToolbar.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlFormToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlFormToolbar.Size = new System.Drawing.Size(750, 25);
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
            this.bttnNew.Size = new System.Drawing.Size(51, 22);
            this.bttnNew.Text = "New";
            visualTip1.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_New_16;
            visualTip1.Text = "Create a new product or service.";
            visualTip1.Title = "New Product  (Ctrl+N)";
            this.visualTipProvider1.SetVisualTip(this.bttnNew, visualTip1);
            this.bttnNew.Click += new System.EventHandler(this.bttnNew_Click);
            // 
            // bttnSave
            // 
            this.bttnSave.AutoToolTip = false;
            this.bttnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnSave.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Save_16;
            this.bttnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnSave.Name = "bttnSave";
            this.bttnSave.Size = new System.Drawing.Size(51, 22);
            this.bttnSave.Text = "Save";
            visualTip2.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Save_16;
            visualTip2.Text = "Save the current product information.";
            visualTip2.Title = "Save Product  (Ctrl+S)";
            this.visualTipProvider1.SetVisualTip(this.bttnSave, visualTip2);
            this.bttnSave.Click += new System.EventHandler(this.bttnSave_Click);
            // 
            // bttnPrint
            // 
            this.bttnPrint.AutoToolTip = false;
            this.bttnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bttnPrint_ProductInfo,
            this.currentInventoryToolStripMenuItem,
            this.bttnPrint_ProductTransactionHistory});
            this.bttnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnPrint.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
            this.bttnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnPrint.Name = "bttnPrint";
            this.bttnPrint.Size = new System.Drawing.Size(64, 22);
            this.bttnPrint.Text = "Print";
            this.bttnPrint.Visible = false;
            visualTip3.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
            visualTip3.Text = "Print the information related to this product.";
            visualTip3.Title = "Print Product Information  (Ctrl+P)";
            this.visualTipProvider1.SetVisualTip(this.bttnPrint, visualTip3);
            this.bttnPrint.ButtonClick += new System.EventHandler(this.bttnPrint_ButtonClick);
            // 
            // bttnPrint_ProductInfo
            // 
            this.bttnPrint_ProductInfo.Name = "bttnPrint_ProductInfo";
            this.bttnPrint_ProductInfo.Size = new System.Drawing.Size(177, 22);
            this.bttnPrint_ProductInfo.Text = "Product Info";
            this.bttnPrint_ProductInfo.Click += new System.EventHandler(this.bttnPrint_ProductInfo_Click);
            // 
            // currentInventoryToolStripMenuItem
            // 
            this.currentInventoryToolStripMenuItem.Name = "currentInventoryToolStripMenuItem";
            this.currentInventoryToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.currentInventoryToolStripMenuItem.Text = "Current Quantity";
            // 
            // bttnPrint_ProductTransactionHistory
            // 
            this.bttnPrint_ProductTransactionHistory.Name = "bttnPrint_ProductTransactionHistory";
            this.bttnPrint_ProductTransactionHistory.Size = new System.Drawing.Size(177, 22);
            this.bttnPrint_ProductTransactionHistory.Text = "Transaction History";
            this.bttnPrint_ProductTransactionHistory.Click += new System.EventHandler(this.bttnPrint_ProductTransactionHistory_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bttnClose
            // 
            this.bttnClose.AutoToolTip = false;
            this.bttnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnClose.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
            this.bttnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnClose.Name = "bttnClose";
            this.bttnClose.Size = new System.Drawing.Size(56, 22);
            this.bttnClose.Text = "Close";
            this.bttnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            visualTip4.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
            visualTip4.Text = "Close this product and switch back to the listing.";
            visualTip4.Title = "Close Product";
            this.visualTipProvider1.SetVisualTip(this.bttnClose, visualTip4);
            this.bttnClose.Click += new System.EventHandler(this.bttnClose_Click);
            // 
            // bttnExport
            // 
            this.bttnExport.AutoToolTip = false;
            this.bttnExport.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnExport.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Export_16;
            this.bttnExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnExport.Name = "bttnExport";
            this.bttnExport.Size = new System.Drawing.Size(60, 22);
            this.bttnExport.Text = "Export";
            this.bttnExport.Visible = false;
            visualTip5.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Export_16;
            visualTip5.Text = "Export documents to other formats such as PDF, Excel, and Word.";
            visualTip5.Title = "Export Documents  (Ctrl+E)";
            this.visualTipProvider1.SetVisualTip(this.bttnExport, visualTip5);
            // 
            // bttnCopy
            // 
            this.bttnCopy.AutoToolTip = false;
            this.bttnCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnCopy.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
            this.bttnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnCopy.Name = "bttnCopy";
            this.bttnCopy.Size = new System.Drawing.Size(77, 22);
            this.bttnCopy.Text = "Duplicate";
            visualTip6.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
            visualTip6.Text = "Create a new product with the exact same information as this current product.";
            visualTip6.Title = "Duplicate Product  (Ctrl+D)";
            this.visualTipProvider1.SetVisualTip(this.bttnCopy, visualTip6);
            this.bttnCopy.Click += new System.EventHandler(this.bttnCopy_Click);
            // 
            // bttnVersions
            // 
            this.bttnVersions.AutoToolTip = false;
            this.bttnVersions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnVersions.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Version_16;
            this.bttnVersions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnVersions.Name = "bttnVersions";
            this.bttnVersions.Size = new System.Drawing.Size(71, 22);
            this.bttnVersions.Text = "Versions";
            visualTip7.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Version_16;
            visualTip7.Text = "Look at older versions of this product's information.";
            visualTip7.Title = "Older Versions  (Ctrl+R)";
            this.visualTipProvider1.SetVisualTip(this.bttnVersions, visualTip7);
            this.bttnVersions.Click += new System.EventHandler(this.bttnVersions_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bttnDeactivate
            // 
            this.bttnDeactivate.AutoToolTip = false;
            this.bttnDeactivate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnDeactivate.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Dot_Red;
            this.bttnDeactivate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnDeactivate.Name = "bttnDeactivate";
            this.bttnDeactivate.Size = new System.Drawing.Size(82, 22);
            this.bttnDeactivate.Text = "Deactivate";
            visualTip8.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Dot_Red;
            visualTip8.Text = "Deactivate this product so that it will not be shown in other screens such as Sales Order.  Deactivated products can be reactivated again in the future.";
            visualTip8.Title = "Deactivate/Reactivate Product  (Ctrl+T)";
            this.visualTipProvider1.SetVisualTip(this.bttnDeactivate, visualTip8);
            this.bttnDeactivate.Click += new System.EventHandler(this.bttnDeactivate_Click);
            // 
            // bttnAttachment
            // 
            this.bttnAttachment.AutoToolTip = false;
            this.bttnAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnAttachment.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Attachment_16;
            this.bttnAttachment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnAttachment.Name = "bttnAttachment";
            this.bttnAttachment.Size = new System.Drawing.Size(90, 22);
            this.bttnAttachment.Text = "Attachment";
            visualTip9.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Attachment_16;
            visualTip9.Text = "Add attachment files to this product.";
            visualTip9.Title = "Add Attachments  (Ctrl+M)";
            this.visualTipProvider1.SetVisualTip(this.bttnAttachment, visualTip9);
            this.bttnAttachment.Click += new System.EventHandler(this.bttnAttachment_Click);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.None;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.newToolStripMenuItem,
            this.saveToolStripMenuItem,
            this.activateToolStripMenuItem,
            this.printToolStripMenuItem,
            this.exportToolStripMenuItem,
            this.duplicateToolStripMenuItem,
            this.versionsToolStripMenuItem,
            this.addAttachmentToolStripMenuItem});
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(13, 22);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Visible = false;
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.newToolStripMenuItem.Text = "New";
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // activateToolStripMenuItem
            // 
            this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
            this.activateToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.activateToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.activateToolStripMenuItem.Text = "Activate";
            this.activateToolStripMenuItem.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.exportToolStripMenuItem.Text = "Export";
            // 
            // duplicateToolStripMenuItem
            // 
            this.duplicateToolStripMenuItem.Name = "duplicateToolStripMenuItem";
            this.duplicateToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.duplicateToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.duplicateToolStripMenuItem.Text = "Duplicate";
            this.duplicateToolStripMenuItem.Click += new System.EventHandler(this.duplicateToolStripMenuItem_Click);
            // 
            // versionsToolStripMenuItem
            // 
            this.versionsToolStripMenuItem.Name = "versionsToolStripMenuItem";
            this.versionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.versionsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.versionsToolStripMenuItem.Text = "Versions";
            this.versionsToolStripMenuItem.Click += new System.EventHandler(this.versionsToolStripMenuItem_Click);
            // 
            // addAttachmentToolStripMenuItem
            // 
            this.addAttachmentToolStripMenuItem.Name = "addAttachmentToolStripMenuItem";
            this.addAttachmentToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.addAttachmentToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.addAttachmentToolStripMenuItem.Text = "Add Attachment";
            this.addAttachmentToolStripMenuItem.Click += new System.EventHandler(this.addAttachmentToolStripMenuItem_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.ctrlTab.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlTab.Controls.Add(this.tabPage1);
            this.ctrlTab.Controls.Add(this.tabPage4);
            this.ctrlTab.Controls.Add(this.tabPageMovementHistory);
            this.ctrlTab.Controls.Add(this.tabPage5);
            this.ctrlTab.Controls.Add(this.tabPageProductVendors);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.ItemSize = new System.Drawing.Size(145, 26);
            this.ctrlTab.Location = new System.Drawing.Point(0, 0);
            this.ctrlTab.myBackColor = System.Drawing.Color.Transparent;
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(750, 601);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTab.TabIndex = 0;
            this.ctrlTab.TabStop = false;
            this.ctrlTab.TabTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlTab.TagPageSelectedColor = System.Drawing.Color.White;
            this.ctrlTab.TagPageUnselectedColor = System.Drawing.Color.LightGray;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.ctrlCategory1);
            this.tabPage1.Controls.Add(this.label40);
            this.tabPage1.Controls.Add(this.ctrlItemType);
            this.tabPage1.Controls.Add(this.lblDescription);
            this.tabPage1.Controls.Add(this.ctrlDescription);
            this.tabPage1.Controls.Add(this.lblReordering);
            this.tabPage1.Controls.Add(this.lblBarcode);
            this.tabPage1.Controls.Add(this.ctrlBarcode);
            this.tabPage1.Controls.Add(this.lblReorderPoint);
            this.tabPage1.Controls.Add(this.ctrlReorderPoint);
            this.tabPage1.Controls.Add(this.lblReorderQuantity);
            this.tabPage1.Controls.Add(this.ctrlReorderQuantity);
            this.tabPage1.Controls.Add(this.lblLocation);
            this.tabPage1.Controls.Add(this.ctrlLocation);
            this.tabPage1.Controls.Add(this.lblSublocation);
            this.tabPage1.Controls.Add(this.ctrlSublocation);
            this.tabPage1.Controls.Add(this.lblLastVendor);
            this.tabPage1.Controls.Add(this.ctrlLastVendor);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.lblItemTaxCode);
            this.tabPage1.Controls.Add(this.ctrlItemTaxCode);
            this.tabPage1.Controls.Add(this.ctrlPrices1);
            this.tabPage1.Controls.Add(this.lblCostingInfo);
            this.tabPage1.Controls.Add(this.lblCostingMethod);
            this.tabPage1.Controls.Add(this.ctrlCostingMethod);
            this.tabPage1.Controls.Add(this.ctrlCost);
            this.tabPage1.Controls.Add(this.ctrlLastPurchaseCost);
            this.tabPage1.Controls.Add(this.ctrlAverageUnitCost);
            this.tabPage1.Controls.Add(this.ctrlAverageUnitCostEdit);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.pictureBox5);
            this.tabPage1.Controls.Add(this.ctrlUploadFileBttn1);
            this.tabPage1.Controls.Add(this.ctrlClearPictureButton);
            this.tabPage1.Controls.Add(this.ctrlCustomInfoHeader1);
            this.tabPage1.Controls.Add(this.ctrlLblCustom1);
            this.tabPage1.Controls.Add(this.ctrlCustom1);
            this.tabPage1.Controls.Add(this.ctrlLblCustom2);
            this.tabPage1.Controls.Add(this.ctrlCustom2);
            this.tabPage1.Controls.Add(this.ctrlLblCustom3);
            this.tabPage1.Controls.Add(this.ctrlCustom3);
            this.tabPage1.Controls.Add(this.ctrlLblCustom4);
            this.tabPage1.Controls.Add(this.ctrlCustom4);
            this.tabPage1.Controls.Add(this.ctrlLblCustom5);
            this.tabPage1.Controls.Add(this.ctrlCustom5);
            this.tabPage1.Controls.Add(this.ctrlAddCustomFields);
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(742, 567);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Product Info";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.label7.Location = new System.Drawing.Point(26, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(200, 21);
            this.label7.TabIndex = 1;
            this.label7.Text = "Basic";
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label2.Location = new System.Drawing.Point(30, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "Item Name/Code";
            // 
            // textBox2
            // 
            this.textBox2.BorderColor = System.Drawing.Color.LightGray;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Name", true));
            this.textBox2.Location = new System.Drawing.Point(158, 45);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(187, 20);
            this.textBox2.TabIndex = 3;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label11.Location = new System.Drawing.Point(30, 73);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(125, 15);
            this.label11.TabIndex = 4;
            this.label11.Text = "Category";
            // 
            // ctrlCategory1
            // 
            this.ctrlCategory1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCategory1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.productBindingSource, "CategoryId", true));
            this.ctrlCategory1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCategory1.Location = new System.Drawing.Point(158, 70);
            this.ctrlCategory1.Name = "ctrlCategory1";
            this.ctrlCategory1.Size = new System.Drawing.Size(187, 21);
            this.ctrlCategory1.TabIndex = 5;
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label40.Location = new System.Drawing.Point(30, 98);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(125, 15);
            this.label40.TabIndex = 6;
            this.label40.Text = "Type";
            // 
            // ctrlItemType
            // 
            this.ctrlItemType.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlItemType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.productBindingSource, "ItemType", true));
            this.ctrlItemType.DataSource = this.enumItemTypeBindingSource;
            this.ctrlItemType.DisplayMember = "DisplayText";
            this.ctrlItemType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlItemType.ValueMember = "Value";
            this.ctrlItemType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlItemType.Location = new System.Drawing.Point(158, 95);
            this.ctrlItemType.Name = "ctrlItemType";
            this.ctrlItemType.Size = new System.Drawing.Size(187, 21);
            this.ctrlItemType.TabIndex = 7;
            // 
            // lblDescription
            // 
            this.lblDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDescription.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblDescription.Location = new System.Drawing.Point(30, 123);
            this.lblDescription.Name = "lblDescription";
            this.lblDescription.Size = new System.Drawing.Size(125, 15);
            this.lblDescription.TabIndex = 8;
            this.lblDescription.Text = "Description";
            // 
            // ctrlDescription
            // 
            this.ctrlDescription.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlDescription.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Description", true));
            this.ctrlDescription.Location = new System.Drawing.Point(158, 120);
            this.ctrlDescription.Name = "ctrlDescription";
            this.ctrlDescription.Size = new System.Drawing.Size(187, 20);
            this.ctrlDescription.TabIndex = 9;
            // 
            // lblReordering
            // 
            this.lblReordering.AutoSize = true;
            this.lblReordering.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.lblReordering.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.lblReordering.Location = new System.Drawing.Point(390, 19);
            this.lblReordering.Name = "lblReordering";
            this.lblReordering.Size = new System.Drawing.Size(220, 21);
            this.lblReordering.TabIndex = 10;
            this.lblReordering.Text = "Storage and Reordering";
            // 
            // lblBarcode
            // 
            this.lblBarcode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblBarcode.Location = new System.Drawing.Point(394, 48);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(125, 15);
            this.lblBarcode.TabIndex = 11;
            this.lblBarcode.Text = "Barcode";
            // 
            // ctrlBarcode
            // 
            this.ctrlBarcode.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlBarcode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "BarCode", true));
            this.ctrlBarcode.Location = new System.Drawing.Point(522, 45);
            this.ctrlBarcode.Name = "ctrlBarcode";
            this.ctrlBarcode.Size = new System.Drawing.Size(187, 20);
            this.ctrlBarcode.TabIndex = 12;
            // 
            // lblReorderPoint
            // 
            this.lblReorderPoint.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReorderPoint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblReorderPoint.Location = new System.Drawing.Point(394, 73);
            this.lblReorderPoint.Name = "lblReorderPoint";
            this.lblReorderPoint.Size = new System.Drawing.Size(125, 15);
            this.lblReorderPoint.TabIndex = 13;
            this.lblReorderPoint.Text = "Reorder Point";
            // 
            // ctrlReorderPoint
            // 
            this.ctrlReorderPoint.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlReorderPoint.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReorderPoint.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ReorderPoint", true));
            this.ctrlReorderPoint.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlReorderPoint.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlReorderPoint.Location = new System.Drawing.Point(522, 70);
            this.ctrlReorderPoint.Name = "ctrlReorderPoint";
            this.ctrlReorderPoint.Size = new System.Drawing.Size(187, 20);
            this.ctrlReorderPoint.TabIndex = 14;
            // 
            // lblReorderQuantity
            // 
            this.lblReorderQuantity.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReorderQuantity.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblReorderQuantity.Location = new System.Drawing.Point(394, 98);
            this.lblReorderQuantity.Name = "lblReorderQuantity";
            this.lblReorderQuantity.Size = new System.Drawing.Size(125, 15);
            this.lblReorderQuantity.TabIndex = 15;
            this.lblReorderQuantity.Text = "Reorder Quantity";
            // 
            // ctrlReorderQuantity
            // 
            this.ctrlReorderQuantity.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlReorderQuantity.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlReorderQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ReorderQuantity", true));
            this.ctrlReorderQuantity.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlReorderQuantity.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlReorderQuantity.Location = new System.Drawing.Point(522, 95);
            this.ctrlReorderQuantity.Name = "ctrlReorderQuantity";
            this.ctrlReorderQuantity.Size = new System.Drawing.Size(187, 20);
            this.ctrlReorderQuantity.TabIndex = 16;
            // 
            // lblLocation
            // 
            this.lblLocation.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblLocation.Location = new System.Drawing.Point(394, 123);
            this.lblLocation.Name = "lblLocation";
            this.lblLocation.Size = new System.Drawing.Size(125, 15);
            this.lblLocation.TabIndex = 17;
            this.lblLocation.Text = "Default Location";
            // 
            // ctrlLocation
            // 
            this.ctrlLocation.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "DefaultLocationId", true));
            this.ctrlLocation.Location = new System.Drawing.Point(522, 120);
            this.ctrlLocation.Name = "ctrlLocation";
            this.ctrlLocation.Size = new System.Drawing.Size(187, 21);
            this.ctrlLocation.TabIndex = 18;
            // 
            // lblSublocation
            // 
            this.lblSublocation.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSublocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblSublocation.Location = new System.Drawing.Point(394, 148);
            this.lblSublocation.Name = "lblSublocation";
            this.lblSublocation.Size = new System.Drawing.Size(125, 15);
            this.lblSublocation.TabIndex = 19;
            this.lblSublocation.Text = "Default Sublocation";
            // 
            // ctrlSublocation
            // 
            this.ctrlSublocation.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSublocation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "DefaultSublocation", true));
            this.ctrlSublocation.LocationSourceProperty = "DefaultLocationId";
            this.ctrlSublocation.Location = new System.Drawing.Point(522, 145);
            this.ctrlSublocation.Name = "ctrlSublocation";
            this.ctrlSublocation.Size = new System.Drawing.Size(187, 21);
            this.ctrlSublocation.TabIndex = 20;
            // 
            // lblLastVendor
            // 
            this.lblLastVendor.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLastVendor.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblLastVendor.Location = new System.Drawing.Point(394, 173);
            this.lblLastVendor.Name = "lblLastVendor";
            this.lblLastVendor.Size = new System.Drawing.Size(125, 15);
            this.lblLastVendor.TabIndex = 21;
            this.lblLastVendor.Text = "Last Vendor";
            // 
            // ctrlLastVendor
            // 
            this.ctrlLastVendor.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLastVendor.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "LastVendorId", true));
            this.ctrlLastVendor.Location = new System.Drawing.Point(522, 170);
            this.ctrlLastVendor.Name = "ctrlLastVendor";
            this.ctrlLastVendor.Size = new System.Drawing.Size(187, 21);
            this.ctrlLastVendor.TabIndex = 22;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.label13.Location = new System.Drawing.Point(26, 199);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(200, 21);
            this.label13.TabIndex = 23;
            this.label13.Text = "Sales Info";
            // 
            // lblItemTaxCode
            // 
            this.lblItemTaxCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemTaxCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblItemTaxCode.Location = new System.Drawing.Point(30, 228);
            this.lblItemTaxCode.Name = "lblItemTaxCode";
            this.lblItemTaxCode.Size = new System.Drawing.Size(125, 15);
            this.lblItemTaxCode.TabIndex = 24;
            this.lblItemTaxCode.Text = "Tax Code";
            // 
            // ctrlItemTaxCode
            // 
            this.ctrlItemTaxCode.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlItemTaxCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.productBindingSource, "ItemTaxCodeId", true));
            this.ctrlItemTaxCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlItemTaxCode.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.ItemTaxCode;
            this.ctrlItemTaxCode.Nullable = false;
            this.ctrlItemTaxCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlItemTaxCode.Location = new System.Drawing.Point(158, 225);
            this.ctrlItemTaxCode.Name = "ctrlItemTaxCode";
            this.ctrlItemTaxCode.Size = new System.Drawing.Size(187, 21);
            this.ctrlItemTaxCode.TabIndex = 25;
            // 
            // ctrlPrices1
            // 
            this.ctrlPrices1.AutoScroll = true;
            this.ctrlPrices1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlPrices1.DataBindings.Add(new System.Windows.Forms.Binding("ProductCost", this.productBindingSource, "TypedCost", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.ctrlPrices1.DataBindings.Add(new System.Windows.Forms.Binding("SoUomRatio", this.productBindingSource, "SoUomRatio", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.ctrlPrices1.DataBindings.Add(new System.Windows.Forms.Binding("SoUomRatioStd", this.productBindingSource, "SoUomRatioStd", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.ctrlPrices1.Location = new System.Drawing.Point(30, 250);
            this.ctrlPrices1.Name = "ctrlPrices1";
            this.ctrlPrices1.PriceLabelWidth = 128;
            this.ctrlPrices1.Size = new System.Drawing.Size(315, 120);
            this.ctrlPrices1.TabIndex = 26;
            // 
            // lblCostingInfo
            // 
            this.lblCostingInfo.AutoSize = true;
            this.lblCostingInfo.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.lblCostingInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.lblCostingInfo.Location = new System.Drawing.Point(390, 199);
            this.lblCostingInfo.Name = "lblCostingInfo";
            this.lblCostingInfo.Size = new System.Drawing.Size(200, 21);
            this.lblCostingInfo.TabIndex = 27;
            this.lblCostingInfo.Text = "Cost Info";
            // 
            // lblCostingMethod
            // 
            this.lblCostingMethod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCostingMethod.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblCostingMethod.Location = new System.Drawing.Point(394, 228);
            this.lblCostingMethod.Name = "lblCostingMethod";
            this.lblCostingMethod.Size = new System.Drawing.Size(125, 15);
            this.lblCostingMethod.TabIndex = 28;
            this.lblCostingMethod.Text = "Costing Method";
            // 
            // ctrlCostingMethod
            // 
            this.ctrlCostingMethod.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCostingMethod.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.productBindingSource, "CostingMethod", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ctrlCostingMethod.DataSource = this.enumCostingMethodType;
            this.ctrlCostingMethod.DisplayMember = "DisplayText";
            this.ctrlCostingMethod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlCostingMethod.ValueMember = "Value";
            this.ctrlCostingMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCostingMethod.Location = new System.Drawing.Point(522, 225);
            this.ctrlCostingMethod.Name = "ctrlCostingMethod";
            this.ctrlCostingMethod.Size = new System.Drawing.Size(100, 21);
            this.ctrlCostingMethod.TabIndex = 29;
            // 
            // ctrlCost
            // 
            this.ctrlCost.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCost.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.productBindingSource, "StandardCost", true));
            this.ctrlCost.Nullable = true;
            this.ctrlCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlCost.Location = new System.Drawing.Point(626, 225);
            this.ctrlCost.Name = "ctrlCost";
            this.ctrlCost.Size = new System.Drawing.Size(83, 20);
            this.ctrlCost.TabIndex = 30;
            // 
            // ctrlLastPurchaseCost
            // 
            this.ctrlLastPurchaseCost.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLastPurchaseCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlLastPurchaseCost.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.productBindingSource, "LastPurchaseCost", true));
            this.ctrlLastPurchaseCost.Nullable = true;
            this.ctrlLastPurchaseCost.ReadOnly = true;
            this.ctrlLastPurchaseCost.TabStop = false;
            this.ctrlLastPurchaseCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlLastPurchaseCost.Location = new System.Drawing.Point(626, 225);
            this.ctrlLastPurchaseCost.Name = "ctrlLastPurchaseCost";
            this.ctrlLastPurchaseCost.Size = new System.Drawing.Size(83, 20);
            this.ctrlLastPurchaseCost.TabIndex = 31;
            // 
            // ctrlAverageUnitCost
            // 
            this.ctrlAverageUnitCost.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlAverageUnitCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlAverageUnitCost.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.productBindingSource, "AverageCost", true));
            this.ctrlAverageUnitCost.Nullable = true;
            this.ctrlAverageUnitCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlAverageUnitCost.Location = new System.Drawing.Point(626, 225);
            this.ctrlAverageUnitCost.Name = "ctrlAverageUnitCost";
            this.ctrlAverageUnitCost.Size = new System.Drawing.Size(83, 20);
            this.ctrlAverageUnitCost.TabIndex = 32;
            // 
            // ctrlAverageUnitCostEdit
            // 
            this.ctrlAverageUnitCostEdit.AutoSize = true;
            this.ctrlAverageUnitCostEdit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlAverageUnitCostEdit.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlAverageUnitCostEdit.Location = new System.Drawing.Point(680, 249);
            this.ctrlAverageUnitCostEdit.Name = "ctrlAverageUnitCostEdit";
            this.ctrlAverageUnitCostEdit.Size = new System.Drawing.Size(29, 15);
            this.ctrlAverageUnitCostEdit.TabIndex = 33;
            this.ctrlAverageUnitCostEdit.TabStop = true;
            this.ctrlAverageUnitCostEdit.Text = "Edit";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.label24.Location = new System.Drawing.Point(26, 379);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(200, 21);
            this.label24.TabIndex = 34;
            this.label24.Text = "Picture";
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.BorderColor = System.Drawing.Color.LightGray;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Location = new System.Drawing.Point(30, 405);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(200, 140);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 35;
            this.pictureBox5.TabStop = false;
            // 
            // ctrlUploadFileBttn1
            // 
            this.ctrlUploadFileBttn1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ctrlUploadFileBttn1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlUploadFileBttn1.PicBox = this.pictureBox5;
            this.ctrlUploadFileBttn1.Location = new System.Drawing.Point(240, 405);
            this.ctrlUploadFileBttn1.Name = "ctrlUploadFileBttn1";
            this.ctrlUploadFileBttn1.Size = new System.Drawing.Size(75, 23);
            this.ctrlUploadFileBttn1.TabIndex = 36;
            this.ctrlUploadFileBttn1.Text = "&Browse";
            this.ctrlUploadFileBttn1.UseVisualStyleBackColor = true;
            // 
            // ctrlClearPictureButton
            // 
            this.ctrlClearPictureButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ctrlClearPictureButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlClearPictureButton.Location = new System.Drawing.Point(240, 434);
            this.ctrlClearPictureButton.Name = "ctrlClearPictureButton";
            this.ctrlClearPictureButton.Size = new System.Drawing.Size(75, 23);
            this.ctrlClearPictureButton.TabIndex = 37;
            this.ctrlClearPictureButton.Text = "&Clear";
            this.ctrlClearPictureButton.UseVisualStyleBackColor = true;
            // 
            // ctrlCustomInfoHeader1
            // 
            this.ctrlCustomInfoHeader1.AutoSize = true;
            this.ctrlCustomInfoHeader1.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.ctrlCustomInfoHeader1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.ctrlCustomInfoHeader1.Location = new System.Drawing.Point(390, 379);
            this.ctrlCustomInfoHeader1.Name = "ctrlCustomInfoHeader1";
            this.ctrlCustomInfoHeader1.Size = new System.Drawing.Size(200, 21);
            this.ctrlCustomInfoHeader1.TabIndex = 38;
            this.ctrlCustomInfoHeader1.Text = "Custom Info";
            // 
            // ctrlLblCustom1
            // 
            this.ctrlLblCustom1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName1", true));
            this.ctrlLblCustom1.Location = new System.Drawing.Point(394, 408);
            this.ctrlLblCustom1.Name = "ctrlLblCustom1";
            this.ctrlLblCustom1.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCustom1.TabIndex = 39;
            this.ctrlLblCustom1.Text = "12345678901234567890";
            // 
            // ctrlCustom1
            // 
            this.ctrlCustom1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom1", true));
            this.ctrlCustom1.Location = new System.Drawing.Point(522, 405);
            this.ctrlCustom1.Name = "ctrlCustom1";
            this.ctrlCustom1.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom1.TabIndex = 40;
            // 
            // ctrlLblCustom2
            // 
            this.ctrlLblCustom2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName2", true));
            this.ctrlLblCustom2.Location = new System.Drawing.Point(394, 433);
            this.ctrlLblCustom2.Name = "ctrlLblCustom2";
            this.ctrlLblCustom2.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCustom2.TabIndex = 41;
            this.ctrlLblCustom2.Text = "12345678901234567890";
            // 
            // ctrlCustom2
            // 
            this.ctrlCustom2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom2", true));
            this.ctrlCustom2.Location = new System.Drawing.Point(522, 430);
            this.ctrlCustom2.Name = "ctrlCustom2";
            this.ctrlCustom2.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom2.TabIndex = 42;
            // 
            // ctrlLblCustom3
            // 
            this.ctrlLblCustom3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName3", true));
            this.ctrlLblCustom3.Location = new System.Drawing.Point(394, 458);
            this.ctrlLblCustom3.Name = "ctrlLblCustom3";
            this.ctrlLblCustom3.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCustom3.TabIndex = 43;
            this.ctrlLblCustom3.Text = "12345678901234567890";
            // 
            // ctrlCustom3
            // 
            this.ctrlCustom3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom3", true));
            this.ctrlCustom3.Location = new System.Drawing.Point(522, 455);
            this.ctrlCustom3.Name = "ctrlCustom3";
            this.ctrlCustom3.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom3.TabIndex = 44;
            // 
            // ctrlLblCustom4
            // 
            this.ctrlLblCustom4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName4", true));
            this.ctrlLblCustom4.Location = new System.Drawing.Point(394, 483);
            this.ctrlLblCustom4.Name = "ctrlLblCustom4";
            this.ctrlLblCustom4.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCustom4.TabIndex = 45;
            this.ctrlLblCustom4.Text = "12345678901234567890";
            // 
            // ctrlCustom4
            // 
            this.ctrlCustom4.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom4", true));
            this.ctrlCustom4.Location = new System.Drawing.Point(522, 480);
            this.ctrlCustom4.Name = "ctrlCustom4";
            this.ctrlCustom4.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom4.TabIndex = 46;
            // 
            // ctrlLblCustom5
            // 
            this.ctrlLblCustom5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName5", true));
            this.ctrlLblCustom5.Location = new System.Drawing.Point(394, 508);
            this.ctrlLblCustom5.Name = "ctrlLblCustom5";
            this.ctrlLblCustom5.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCustom5.TabIndex = 47;
            this.ctrlLblCustom5.Text = "12345678901234567890";
            // 
            // ctrlCustom5
            // 
            this.ctrlCustom5.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom5", true));
            this.ctrlCustom5.Location = new System.Drawing.Point(522, 505);
            this.ctrlCustom5.Name = "ctrlCustom5";
            this.ctrlCustom5.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom5.TabIndex = 48;
            // 
            // ctrlAddCustomFields
            // 
            this.ctrlAddCustomFields.AutoSize = true;
            this.ctrlAddCustomFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlAddCustomFields.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlAddCustomFields.Location = new System.Drawing.Point(625, 533);
            this.ctrlAddCustomFields.Name = "ctrlAddCustomFields";
            this.ctrlAddCustomFields.Size = new System.Drawing.Size(84, 12);
            this.ctrlAddCustomFields.TabIndex = 49;
            this.ctrlAddCustomFields.TabStop = true;
            this.ctrlAddCustomFields.Text = "Add Custom Fields";
            this.ctrlAddCustomFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlAddCustomFields_LinkClicked);
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.lblQuantityOnHand);
            this.tabPage4.Controls.Add(this.ctrlQuantityOnHand);
            this.tabPage4.Controls.Add(this.ctrlCurrentQuantityTable);
            this.tabPage4.Controls.Add(this.lblBOM);
            this.tabPage4.Controls.Add(this.ctrlBomTable);
            this.tabPage4.Controls.Add(this.lblBomTotalCosts);
            this.tabPage4.Controls.Add(this.ctrlBomTotalCosts);
            this.tabPage4.Controls.Add(this.ctrlBomTotalPrices);
            this.tabPage4.Controls.Add(this.ctrlUomBasePanel);
            this.tabPage4.Controls.Add(this.ctrlMeasurementBasePanel);
            this.tabPage4.Controls.Add(this.ctrlRemarksBasePanel);
            this.tabPage4.Controls.Add(this.ctrlCustomInfoBasePanel);
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(742, 567);
            this.tabPage4.TabIndex = 1;
            this.tabPage4.Text = "Extra Info";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.label18.Location = new System.Drawing.Point(26, 19);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(200, 21);
            this.label18.TabIndex = 1;
            this.label18.Text = "Current Quantity";
            // 
            // lblQuantityOnHand
            // 
            this.lblQuantityOnHand.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantityOnHand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblQuantityOnHand.Location = new System.Drawing.Point(30, 48);
            this.lblQuantityOnHand.Name = "lblQuantityOnHand";
            this.lblQuantityOnHand.Size = new System.Drawing.Size(125, 15);
            this.lblQuantityOnHand.TabIndex = 2;
            this.lblQuantityOnHand.Text = "Quantity on Hand";
            // 
            // ctrlQuantityOnHand
            // 
            this.ctrlQuantityOnHand.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantityOnHand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantityOnHand.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantityOnHand.ReadOnly = true;
            this.ctrlQuantityOnHand.TabStop = false;
            this.ctrlQuantityOnHand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantityOnHand.Location = new System.Drawing.Point(158, 45);
            this.ctrlQuantityOnHand.Name = "ctrlQuantityOnHand";
            this.ctrlQuantityOnHand.Size = new System.Drawing.Size(187, 20);
            this.ctrlQuantityOnHand.TabIndex = 3;
            // 
            // ctrlCurrentQuantityTable
            // 
            this.ctrlCurrentQuantityTable.AllowUserToAddRows = true;
            this.ctrlCurrentQuantityTable.AllowUserToDeleteRows = true;
            this.ctrlCurrentQuantityTable.AllowUserToResizeRows = false;
            this.ctrlCurrentQuantityTable.AutoGenerateColumns = false;
            this.ctrlCurrentQuantityTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlCurrentQuantityTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCurrentQuantityTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ctrlCurrentQuantityTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.quantityTableLocationColumn,
            this.quantityTableSublocationColumn,
            this.quantityTableQuantityColumn});
            this.ctrlCurrentQuantityTable.DataSource = this.currentQtyAdjustmentLineListBindingSource;
            this.ctrlCurrentQuantityTable.SaveColumnTableName = "INV_Product_CurrentQuantity";
            this.ctrlCurrentQuantityTable.Location = new System.Drawing.Point(30, 72);
            this.ctrlCurrentQuantityTable.Name = "ctrlCurrentQuantityTable";
            this.ctrlCurrentQuantityTable.RowHeadersVisible = false;
            this.ctrlCurrentQuantityTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlCurrentQuantityTable.Size = new System.Drawing.Size(315, 110);
            this.ctrlCurrentQuantityTable.TabIndex = 4;
            this.ctrlCurrentQuantityTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.ctrlCurrentQuantityTable.RowsRemoved += new System.Windows.Forms.DataGridViewRowsRemovedEventHandler(this.ctrlCurrentQuantityTable_RowsRemoved);
            this.ctrlCurrentQuantityTable.VisibleChanged += new System.EventHandler(this.ctrlCurrentQuantityTable_VisibleChanged);
            // 
            // quantityTableLocationColumn
            // 
            this.quantityTableLocationColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityTableLocationColumn.DataPropertyName = "LocationId";
            this.quantityTableLocationColumn.HeaderText = "Location";
            this.quantityTableLocationColumn.Name = "quantityTableLocationColumn";
            // 
            // quantityTableSublocationColumn
            // 
            this.quantityTableSublocationColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityTableSublocationColumn.DataPropertyName = "Sublocation";
            this.quantityTableSublocationColumn.HeaderText = "Sublocation";
            this.quantityTableSublocationColumn.Name = "quantityTableSublocationColumn";
            // 
            // quantityTableQuantityColumn
            // 
            this.quantityTableQuantityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityTableQuantityColumn.DataPropertyName = "Quantity";
            this.quantityTableQuantityColumn.FillWeight = 60F;
            this.quantityTableQuantityColumn.HeaderText = "Quantity";
            this.quantityTableQuantityColumn.Name = "quantityTableQuantityColumn";
            // 
            // lblBOM
            // 
            this.lblBOM.AutoSize = true;
            this.lblBOM.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.lblBOM.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.lblBOM.Location = new System.Drawing.Point(390, 19);
            this.lblBOM.Name = "lblBOM";
            this.lblBOM.Size = new System.Drawing.Size(200, 21);
            this.lblBOM.TabIndex = 5;
            this.lblBOM.Text = "Bill of Materials";
            visualTip10.Text = "These are the products used to make one unit of this product.";
            visualTip10.Title = "Bill of Materials";
            this.visualTipProvider1.SetVisualTip(this.lblBOM, visualTip10);
            // 
            // ctrlBomTable
            // 
            this.ctrlBomTable.AllowUserToAddRows = true;
            this.ctrlBomTable.AllowUserToDeleteRows = true;
            this.ctrlBomTable.AllowUserToResizeRows = false;
            this.ctrlBomTable.AutoGenerateColumns = false;
            this.ctrlBomTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlBomTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlBomTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ctrlBomTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.bomChildProdColumn,
            this.bomChildDescriptionColumn,
            this.bomQuantityColumn,
            this.bomTotalCost});
            this.ctrlBomTable.DataSource = this.productBomListBindingSource;
            this.ctrlBomTable.Location = new System.Drawing.Point(394, 45);
            this.ctrlBomTable.Name = "ctrlBomTable";
            this.ctrlBomTable.RowHeadersVisible = false;
            this.ctrlBomTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlBomTable.Size = new System.Drawing.Size(315, 110);
            this.ctrlBomTable.TabIndex = 6;
            this.ctrlBomTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // bomChildProdColumn
            // 
            this.bomChildProdColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bomChildProdColumn.DataPropertyName = "ChildProdId";
            this.bomChildProdColumn.HeaderText = "Item";
            this.bomChildProdColumn.Name = "bomChildProdColumn";
            // 
            // bomChildDescriptionColumn
            // 
            this.bomChildDescriptionColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bomChildDescriptionColumn.DataPropertyName = "ChildItemDescription";
            this.bomChildDescriptionColumn.HeaderText = "Description";
            this.bomChildDescriptionColumn.Name = "bomChildDescriptionColumn";
            this.bomChildDescriptionColumn.ReadOnly = true;
            // 
            // bomQuantityColumn
            // 
            this.bomQuantityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bomQuantityColumn.DataPropertyName = "QuantityStruct";
            this.bomQuantityColumn.FillWeight = 60F;
            this.bomQuantityColumn.HeaderText = "Quantity";
            this.bomQuantityColumn.Name = "bomQuantityColumn";
            // 
            // bomTotalCost
            // 
            this.bomTotalCost.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.bomTotalCost.DataPropertyName = "TotalCost";
            this.bomTotalCost.FillWeight = 60F;
            this.bomTotalCost.HeaderText = "Cost";
            this.bomTotalCost.Name = "bomTotalCost";
            this.bomTotalCost.ReadOnly = true;
            // 
            // lblBomTotalCosts
            // 
            this.lblBomTotalCosts.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBomTotalCosts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblBomTotalCosts.Location = new System.Drawing.Point(394, 163);
            this.lblBomTotalCosts.Name = "lblBomTotalCosts";
            this.lblBomTotalCosts.Size = new System.Drawing.Size(80, 15);
            this.lblBomTotalCosts.TabIndex = 7;
            this.lblBomTotalCosts.Text = "Total Cost";
            // 
            // ctrlBomTotalCosts
            // 
            this.ctrlBomTotalCosts.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlBomTotalCosts.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlBomTotalCosts.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "BomTotalCosts", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.ctrlBomTotalCosts.ReadOnly = true;
            this.ctrlBomTotalCosts.TabStop = false;
            this.ctrlBomTotalCosts.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlBomTotalCosts.Location = new System.Drawing.Point(480, 160);
            this.ctrlBomTotalCosts.Name = "ctrlBomTotalCosts";
            this.ctrlBomTotalCosts.Size = new System.Drawing.Size(100, 20);
            this.ctrlBomTotalCosts.TabIndex = 8;
            // 
            // ctrlBomTotalPrices
            // 
            this.ctrlBomTotalPrices.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ctrlBomTotalPrices.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlBomTotalPrices.Location = new System.Drawing.Point(589, 158);
            this.ctrlBomTotalPrices.Name = "ctrlBomTotalPrices";
            this.ctrlBomTotalPrices.Size = new System.Drawing.Size(120, 23);
            this.ctrlBomTotalPrices.TabIndex = 9;
            this.ctrlBomTotalPrices.Text = "Total Prices";
            this.ctrlBomTotalPrices.UseVisualStyleBackColor = true;
            // 
            // ctrlUomBasePanel
            // 
            this.ctrlUomBasePanel.BackColor = System.Drawing.Color.White;
            this.ctrlUomBasePanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlUomBasePanel.Controls.Add(this.label20);
            this.ctrlUomBasePanel.Controls.Add(this.lblUnits);
            this.ctrlUomBasePanel.Controls.Add(this.ctrlUnits);
            this.ctrlUomBasePanel.Controls.Add(this.label6);
            this.ctrlUomBasePanel.Controls.Add(this.ctrlSoUomName);
            this.ctrlUomBasePanel.Controls.Add(this.lblSoConversion);
            this.ctrlUomBasePanel.Controls.Add(this.ctrlSoUomRatio);
            this.ctrlUomBasePanel.Controls.Add(this.lblSoUomDisplay);
            this.ctrlUomBasePanel.Controls.Add(this.lblSoUomEq);
            this.ctrlUomBasePanel.Controls.Add(this.ctrlSoUomRatioStd);
            this.ctrlUomBasePanel.Controls.Add(this.lblSoUomStd);
            this.ctrlUomBasePanel.Controls.Add(this.label17);
            this.ctrlUomBasePanel.Controls.Add(this.ctrlPoUomName);
            this.ctrlUomBasePanel.Controls.Add(this.lblPoConversion);
            this.ctrlUomBasePanel.Controls.Add(this.ctrlPoUomRatio);
            this.ctrlUomBasePanel.Controls.Add(this.lblPoUomDisplay);
            this.ctrlUomBasePanel.Controls.Add(this.lblPoUomEq);
            this.ctrlUomBasePanel.Controls.Add(this.ctrlPoUomRatioStd);
            this.ctrlUomBasePanel.Controls.Add(this.lblPoUomStd);
            this.ctrlUomBasePanel.Location = new System.Drawing.Point(26, 199);
            this.ctrlUomBasePanel.Name = "ctrlUomBasePanel";
            this.ctrlUomBasePanel.Size = new System.Drawing.Size(340, 175);
            this.ctrlUomBasePanel.TabIndex = 10;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label20.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.label20.Location = new System.Drawing.Point(0, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(200, 21);
            this.label20.TabIndex = 1;
            this.label20.Text = "Units of Measure";
            // 
            // lblUnits
            // 
            this.lblUnits.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblUnits.Location = new System.Drawing.Point(4, 29);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(125, 15);
            this.lblUnits.TabIndex = 2;
            this.lblUnits.Text = "Standard UoM";
            // 
            // ctrlUnits
            // 
            this.ctrlUnits.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlUnits.Mode = Renrenex.Rapid.Base.CaseConversionModes.FirstWord;
            this.ctrlUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Uom", true));
            this.ctrlUnits.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlUnits.Location = new System.Drawing.Point(132, 26);
            this.ctrlUnits.Name = "ctrlUnits";
            this.ctrlUnits.Size = new System.Drawing.Size(187, 21);
            this.ctrlUnits.TabIndex = 3;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label6.Location = new System.Drawing.Point(4, 54);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "Sales UoM";
            // 
            // ctrlSoUomName
            // 
            this.ctrlSoUomName.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSoUomName.Mode = Renrenex.Rapid.Base.CaseConversionModes.FirstWord;
            this.ctrlSoUomName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "SoUomName", true));
            this.ctrlSoUomName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlSoUomName.Location = new System.Drawing.Point(132, 51);
            this.ctrlSoUomName.Name = "ctrlSoUomName";
            this.ctrlSoUomName.Size = new System.Drawing.Size(187, 21);
            this.ctrlSoUomName.TabIndex = 5;
            // 
            // lblSoConversion
            // 
            this.lblSoConversion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoConversion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblSoConversion.Location = new System.Drawing.Point(4, 76);
            this.lblSoConversion.Name = "lblSoConversion";
            this.lblSoConversion.Size = new System.Drawing.Size(125, 15);
            this.lblSoConversion.TabIndex = 6;
            this.lblSoConversion.Text = "Conversion";
            // 
            // ctrlSoUomRatio
            // 
            this.ctrlSoUomRatio.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSoUomRatio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSoUomRatio.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "SoUomRatio", true));
            this.ctrlSoUomRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlSoUomRatio.Location = new System.Drawing.Point(132, 73);
            this.ctrlSoUomRatio.Name = "ctrlSoUomRatio";
            this.ctrlSoUomRatio.Size = new System.Drawing.Size(40, 20);
            this.ctrlSoUomRatio.TabIndex = 7;
            // 
            // lblSoUomDisplay
            // 
            this.lblSoUomDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoUomDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblSoUomDisplay.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "SoUomName", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.lblSoUomDisplay.Location = new System.Drawing.Point(174, 76);
            this.lblSoUomDisplay.Name = "lblSoUomDisplay";
            this.lblSoUomDisplay.Size = new System.Drawing.Size(50, 15);
            this.lblSoUomDisplay.TabIndex = 8;
            this.lblSoUomDisplay.Text = "";
            // 
            // lblSoUomEq
            // 
            this.lblSoUomEq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoUomEq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblSoUomEq.Location = new System.Drawing.Point(226, 76);
            this.lblSoUomEq.Name = "lblSoUomEq";
            this.lblSoUomEq.Size = new System.Drawing.Size(12, 15);
            this.lblSoUomEq.TabIndex = 9;
            this.lblSoUomEq.Text = "=";
            // 
            // ctrlSoUomRatioStd
            // 
            this.ctrlSoUomRatioStd.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSoUomRatioStd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlSoUomRatioStd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "SoUomRatioStd", true));
            this.ctrlSoUomRatioStd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlSoUomRatioStd.Location = new System.Drawing.Point(240, 73);
            this.ctrlSoUomRatioStd.Name = "ctrlSoUomRatioStd";
            this.ctrlSoUomRatioStd.Size = new System.Drawing.Size(40, 20);
            this.ctrlSoUomRatioStd.TabIndex = 10;
            // 
            // lblSoUomStd
            // 
            this.lblSoUomStd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSoUomStd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblSoUomStd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "StdUomDisplay", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.lblSoUomStd.Location = new System.Drawing.Point(282, 76);
            this.lblSoUomStd.Name = "lblSoUomStd";
            this.lblSoUomStd.Size = new System.Drawing.Size(55, 15);
            this.lblSoUomStd.TabIndex = 11;
            this.lblSoUomStd.Text = "";
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label17.Location = new System.Drawing.Point(4, 76);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(125, 15);
            this.label17.TabIndex = 12;
            this.label17.Text = "Purchasing UoM";
            // 
            // ctrlPoUomName
            // 
            this.ctrlPoUomName.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlPoUomName.Mode = Renrenex.Rapid.Base.CaseConversionModes.FirstWord;
            this.ctrlPoUomName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "PoUomName", true));
            this.ctrlPoUomName.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlPoUomName.Location = new System.Drawing.Point(132, 73);
            this.ctrlPoUomName.Name = "ctrlPoUomName";
            this.ctrlPoUomName.Size = new System.Drawing.Size(187, 21);
            this.ctrlPoUomName.TabIndex = 13;
            // 
            // lblPoConversion
            // 
            this.lblPoConversion.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPoConversion.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblPoConversion.Location = new System.Drawing.Point(4, 98);
            this.lblPoConversion.Name = "lblPoConversion";
            this.lblPoConversion.Size = new System.Drawing.Size(125, 15);
            this.lblPoConversion.TabIndex = 14;
            this.lblPoConversion.Text = "Conversion";
            // 
            // ctrlPoUomRatio
            // 
            this.ctrlPoUomRatio.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlPoUomRatio.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPoUomRatio.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "PoUomRatio", true));
            this.ctrlPoUomRatio.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlPoUomRatio.Location = new System.Drawing.Point(132, 95);
            this.ctrlPoUomRatio.Name = "ctrlPoUomRatio";
            this.ctrlPoUomRatio.Size = new System.Drawing.Size(40, 20);
            this.ctrlPoUomRatio.TabIndex = 15;
            // 
            // lblPoUomDisplay
            // 
            this.lblPoUomDisplay.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPoUomDisplay.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblPoUomDisplay.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "PoUomName", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.lblPoUomDisplay.Location = new System.Drawing.Point(174, 98);
            this.lblPoUomDisplay.Name = "lblPoUomDisplay";
            this.lblPoUomDisplay.Size = new System.Drawing.Size(50, 15);
            this.lblPoUomDisplay.TabIndex = 16;
            this.lblPoUomDisplay.Text = "";
            // 
            // lblPoUomEq
            // 
            this.lblPoUomEq.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPoUomEq.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblPoUomEq.Location = new System.Drawing.Point(226, 98);
            this.lblPoUomEq.Name = "lblPoUomEq";
            this.lblPoUomEq.Size = new System.Drawing.Size(12, 15);
            this.lblPoUomEq.TabIndex = 17;
            this.lblPoUomEq.Text = "=";
            // 
            // ctrlPoUomRatioStd
            // 
            this.ctrlPoUomRatioStd.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlPoUomRatioStd.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlPoUomRatioStd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "PoUomRatioStd", true));
            this.ctrlPoUomRatioStd.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlPoUomRatioStd.Location = new System.Drawing.Point(240, 95);
            this.ctrlPoUomRatioStd.Name = "ctrlPoUomRatioStd";
            this.ctrlPoUomRatioStd.Size = new System.Drawing.Size(40, 20);
            this.ctrlPoUomRatioStd.TabIndex = 18;
            // 
            // lblPoUomStd
            // 
            this.lblPoUomStd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPoUomStd.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblPoUomStd.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "StdUomDisplay", true, System.Windows.Forms.DataSourceUpdateMode.Never));
            this.lblPoUomStd.Location = new System.Drawing.Point(282, 98);
            this.lblPoUomStd.Name = "lblPoUomStd";
            this.lblPoUomStd.Size = new System.Drawing.Size(55, 15);
            this.lblPoUomStd.TabIndex = 19;
            this.lblPoUomStd.Text = "";
            // 
            // ctrlMeasurementBasePanel
            // 
            this.ctrlMeasurementBasePanel.BackColor = System.Drawing.Color.White;
            this.ctrlMeasurementBasePanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlMeasurementBasePanel.Controls.Add(this.lblMeasurements);
            this.ctrlMeasurementBasePanel.Controls.Add(this.lblLength);
            this.ctrlMeasurementBasePanel.Controls.Add(this.ctrlLength);
            this.ctrlMeasurementBasePanel.Controls.Add(this.lblWidth);
            this.ctrlMeasurementBasePanel.Controls.Add(this.ctrlWidth);
            this.ctrlMeasurementBasePanel.Controls.Add(this.lblHeight);
            this.ctrlMeasurementBasePanel.Controls.Add(this.ctrlHeight);
            this.ctrlMeasurementBasePanel.Controls.Add(this.lblWeight);
            this.ctrlMeasurementBasePanel.Controls.Add(this.ctrlWeight);
            this.ctrlMeasurementBasePanel.Location = new System.Drawing.Point(390, 199);
            this.ctrlMeasurementBasePanel.Name = "ctrlMeasurementBasePanel";
            this.ctrlMeasurementBasePanel.Size = new System.Drawing.Size(340, 175);
            this.ctrlMeasurementBasePanel.TabIndex = 11;
            // 
            // lblMeasurements
            // 
            this.lblMeasurements.AutoSize = true;
            this.lblMeasurements.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.lblMeasurements.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.lblMeasurements.Location = new System.Drawing.Point(0, 0);
            this.lblMeasurements.Name = "lblMeasurements";
            this.lblMeasurements.Size = new System.Drawing.Size(200, 21);
            this.lblMeasurements.TabIndex = 1;
            this.lblMeasurements.Text = "Measurements";
            // 
            // lblLength
            // 
            this.lblLength.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLength.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblLength.Location = new System.Drawing.Point(4, 29);
            this.lblLength.Name = "lblLength";
            this.lblLength.Size = new System.Drawing.Size(125, 15);
            this.lblLength.TabIndex = 2;
            this.lblLength.Text = "Length";
            // 
            // ctrlLength
            // 
            this.ctrlLength.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLength.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlLength.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ProductLength", true));
            this.ctrlLength.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "LengthUomDisplay", true));
            this.ctrlLength.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlLength.Location = new System.Drawing.Point(132, 26);
            this.ctrlLength.Name = "ctrlLength";
            this.ctrlLength.Size = new System.Drawing.Size(187, 20);
            this.ctrlLength.TabIndex = 3;
            // 
            // lblWidth
            // 
            this.lblWidth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblWidth.Location = new System.Drawing.Point(4, 54);
            this.lblWidth.Name = "lblWidth";
            this.lblWidth.Size = new System.Drawing.Size(125, 15);
            this.lblWidth.TabIndex = 4;
            this.lblWidth.Text = "Width";
            // 
            // ctrlWidth
            // 
            this.ctrlWidth.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlWidth.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlWidth.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ProductWidth", true));
            this.ctrlWidth.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "LengthUomDisplay", true));
            this.ctrlWidth.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlWidth.Location = new System.Drawing.Point(132, 51);
            this.ctrlWidth.Name = "ctrlWidth";
            this.ctrlWidth.Size = new System.Drawing.Size(187, 20);
            this.ctrlWidth.TabIndex = 5;
            // 
            // lblHeight
            // 
            this.lblHeight.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblHeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblHeight.Location = new System.Drawing.Point(4, 79);
            this.lblHeight.Name = "lblHeight";
            this.lblHeight.Size = new System.Drawing.Size(125, 15);
            this.lblHeight.TabIndex = 6;
            this.lblHeight.Text = "Height";
            // 
            // ctrlHeight
            // 
            this.ctrlHeight.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlHeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlHeight.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ProductHeight", true));
            this.ctrlHeight.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "LengthUomDisplay", true));
            this.ctrlHeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlHeight.Location = new System.Drawing.Point(132, 76);
            this.ctrlHeight.Name = "ctrlHeight";
            this.ctrlHeight.Size = new System.Drawing.Size(187, 20);
            this.ctrlHeight.TabIndex = 7;
            // 
            // lblWeight
            // 
            this.lblWeight.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWeight.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblWeight.Location = new System.Drawing.Point(4, 104);
            this.lblWeight.Name = "lblWeight";
            this.lblWeight.Size = new System.Drawing.Size(125, 15);
            this.lblWeight.TabIndex = 8;
            this.lblWeight.Text = "Weight";
            // 
            // ctrlWeight
            // 
            this.ctrlWeight.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlWeight.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlWeight.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ProductWeight", true));
            this.ctrlWeight.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "WeightUomDisplay", true));
            this.ctrlWeight.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlWeight.Location = new System.Drawing.Point(132, 101);
            this.ctrlWeight.Name = "ctrlWeight";
            this.ctrlWeight.Size = new System.Drawing.Size(187, 20);
            this.ctrlWeight.TabIndex = 9;
            // 
            // ctrlRemarksBasePanel
            // 
            this.ctrlRemarksBasePanel.BackColor = System.Drawing.Color.White;
            this.ctrlRemarksBasePanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlRemarksBasePanel.Controls.Add(this.label27);
            this.ctrlRemarksBasePanel.Controls.Add(this.textBox20);
            this.ctrlRemarksBasePanel.Location = new System.Drawing.Point(26, 379);
            this.ctrlRemarksBasePanel.Name = "ctrlRemarksBasePanel";
            this.ctrlRemarksBasePanel.Size = new System.Drawing.Size(340, 175);
            this.ctrlRemarksBasePanel.TabIndex = 12;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label27.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.label27.Location = new System.Drawing.Point(0, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(200, 21);
            this.label27.TabIndex = 1;
            this.label27.Text = "Remarks";
            // 
            // textBox20
            // 
            this.textBox20.AcceptsReturn = true;
            this.textBox20.BorderColor = System.Drawing.Color.LightGray;
            this.textBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox20.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Remarks", true));
            this.textBox20.Location = new System.Drawing.Point(4, 26);
            this.textBox20.Multiline = true;
            this.textBox20.Name = "textBox20";
            this.textBox20.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox20.Size = new System.Drawing.Size(315, 140);
            this.textBox20.TabIndex = 2;
            // 
            // ctrlCustomInfoBasePanel
            // 
            this.ctrlCustomInfoBasePanel.BackColor = System.Drawing.Color.White;
            this.ctrlCustomInfoBasePanel.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlCustomInfoHeader2);
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlLblCustom6);
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlCustom6);
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlLblCustom7);
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlCustom7);
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlLblCustom8);
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlCustom8);
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlLblCustom9);
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlCustom9);
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlLblCustom10);
            this.ctrlCustomInfoBasePanel.Controls.Add(this.ctrlCustom10);
            this.ctrlCustomInfoBasePanel.Location = new System.Drawing.Point(390, 379);
            this.ctrlCustomInfoBasePanel.Name = "ctrlCustomInfoBasePanel";
            this.ctrlCustomInfoBasePanel.Size = new System.Drawing.Size(340, 175);
            this.ctrlCustomInfoBasePanel.TabIndex = 13;
            // 
            // ctrlCustomInfoHeader2
            // 
            this.ctrlCustomInfoHeader2.AutoSize = true;
            this.ctrlCustomInfoHeader2.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.ctrlCustomInfoHeader2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.ctrlCustomInfoHeader2.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomInfoHeader2.Name = "ctrlCustomInfoHeader2";
            this.ctrlCustomInfoHeader2.Size = new System.Drawing.Size(200, 21);
            this.ctrlCustomInfoHeader2.TabIndex = 1;
            this.ctrlCustomInfoHeader2.Text = "Custom Info";
            // 
            // ctrlLblCustom6
            // 
            this.ctrlLblCustom6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName6", true));
            this.ctrlLblCustom6.Location = new System.Drawing.Point(4, 29);
            this.ctrlLblCustom6.Name = "ctrlLblCustom6";
            this.ctrlLblCustom6.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCustom6.TabIndex = 2;
            this.ctrlLblCustom6.Text = "12345678901234567890";
            // 
            // ctrlCustom6
            // 
            this.ctrlCustom6.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom6", true));
            this.ctrlCustom6.Location = new System.Drawing.Point(132, 26);
            this.ctrlCustom6.Name = "ctrlCustom6";
            this.ctrlCustom6.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom6.TabIndex = 3;
            // 
            // ctrlLblCustom7
            // 
            this.ctrlLblCustom7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName7", true));
            this.ctrlLblCustom7.Location = new System.Drawing.Point(4, 54);
            this.ctrlLblCustom7.Name = "ctrlLblCustom7";
            this.ctrlLblCustom7.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCustom7.TabIndex = 4;
            this.ctrlLblCustom7.Text = "12345678901234567890";
            // 
            // ctrlCustom7
            // 
            this.ctrlCustom7.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom7", true));
            this.ctrlCustom7.Location = new System.Drawing.Point(132, 51);
            this.ctrlCustom7.Name = "ctrlCustom7";
            this.ctrlCustom7.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom7.TabIndex = 5;
            // 
            // ctrlLblCustom8
            // 
            this.ctrlLblCustom8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName8", true));
            this.ctrlLblCustom8.Location = new System.Drawing.Point(4, 79);
            this.ctrlLblCustom8.Name = "ctrlLblCustom8";
            this.ctrlLblCustom8.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCustom8.TabIndex = 6;
            this.ctrlLblCustom8.Text = "12345678901234567890";
            // 
            // ctrlCustom8
            // 
            this.ctrlCustom8.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom8", true));
            this.ctrlCustom8.Location = new System.Drawing.Point(132, 76);
            this.ctrlCustom8.Name = "ctrlCustom8";
            this.ctrlCustom8.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom8.TabIndex = 7;
            // 
            // ctrlLblCustom9
            // 
            this.ctrlLblCustom9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName9", true));
            this.ctrlLblCustom9.Location = new System.Drawing.Point(4, 104);
            this.ctrlLblCustom9.Name = "ctrlLblCustom9";
            this.ctrlLblCustom9.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCustom9.TabIndex = 8;
            this.ctrlLblCustom9.Text = "12345678901234567890";
            // 
            // ctrlCustom9
            // 
            this.ctrlCustom9.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom9", true));
            this.ctrlCustom9.Location = new System.Drawing.Point(132, 101);
            this.ctrlCustom9.Name = "ctrlCustom9";
            this.ctrlCustom9.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom9.TabIndex = 9;
            // 
            // ctrlLblCustom10
            // 
            this.ctrlLblCustom10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName10", true));
            this.ctrlLblCustom10.Location = new System.Drawing.Point(4, 129);
            this.ctrlLblCustom10.Name = "ctrlLblCustom10";
            this.ctrlLblCustom10.Size = new System.Drawing.Size(125, 15);
            this.ctrlLblCustom10.TabIndex = 10;
            this.ctrlLblCustom10.Text = "12345678901234567890";
            // 
            // ctrlCustom10
            // 
            this.ctrlCustom10.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom10", true));
            this.ctrlCustom10.Location = new System.Drawing.Point(132, 126);
            this.ctrlCustom10.Name = "ctrlCustom10";
            this.ctrlCustom10.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom10.TabIndex = 11;
            // 
            // tabPageMovementHistory
            // 
            this.tabPageMovementHistory.BackColor = System.Drawing.Color.White;
            this.tabPageMovementHistory.Controls.Add(this.ctrlMovementHistoryDGV);
            this.tabPageMovementHistory.Location = new System.Drawing.Point(4, 4);
            this.tabPageMovementHistory.Name = "tabPageMovementHistory";
            this.tabPageMovementHistory.Size = new System.Drawing.Size(742, 567);
            this.tabPageMovementHistory.TabIndex = 2;
            this.tabPageMovementHistory.Text = "Movement History";
            // 
            // ctrlMovementHistoryDGV
            // 
            this.ctrlMovementHistoryDGV.AllowUserToAddRows = false;
            this.ctrlMovementHistoryDGV.AllowUserToDeleteRows = false;
            this.ctrlMovementHistoryDGV.AllowUserToResizeRows = false;
            this.ctrlMovementHistoryDGV.AutoGenerateColumns = false;
            this.ctrlMovementHistoryDGV.BackgroundColor = System.Drawing.Color.White;
            this.ctrlMovementHistoryDGV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlMovementHistoryDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ctrlMovementHistoryDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.transactionTypeColumn,
            this.transactionDateDataGridViewTextBoxColumn,
            this.locationDataGridViewTextBoxColumn,
            this.sublocationDataGridViewTextBoxColumn,
            this.Remarks,
            this.quantityColumn,
            this.quantityBeforeDataGridViewTextBoxColumn,
            this.quantityAfterDataGridViewTextBoxColumn,
            this.CreatedUserName});
            this.ctrlMovementHistoryDGV.DataSource = this.itemTransactionHistoryListBindingSource;
            this.ctrlMovementHistoryDGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlMovementHistoryDGV.SaveColumnTableName = "INV_Product_TransactionHistory";
            this.ctrlMovementHistoryDGV.Location = new System.Drawing.Point(26, 24);
            this.ctrlMovementHistoryDGV.Name = "ctrlMovementHistoryDGV";
            this.ctrlMovementHistoryDGV.ReadOnly = true;
            this.ctrlMovementHistoryDGV.RowHeadersVisible = false;
            this.ctrlMovementHistoryDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlMovementHistoryDGV.Size = new System.Drawing.Size(690, 520);
            this.ctrlMovementHistoryDGV.TabIndex = 1;
            this.ctrlMovementHistoryDGV.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.ctrlMovementHistoryDGV.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
            // 
            // transactionTypeColumn
            // 
            this.transactionTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.transactionTypeColumn.DataPropertyName = "StrBatchType";
            this.transactionTypeColumn.HeaderText = "Transaction Type";
            this.transactionTypeColumn.Name = "transactionTypeColumn";
            this.transactionTypeColumn.ReadOnly = true;
            // 
            // transactionDateDataGridViewTextBoxColumn
            // 
            this.transactionDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.transactionDateDataGridViewTextBoxColumn.DataPropertyName = "TransactionDate";
            this.transactionDateDataGridViewTextBoxColumn.HeaderText = "Date";
            this.transactionDateDataGridViewTextBoxColumn.Name = "transactionDateDataGridViewTextBoxColumn";
            this.transactionDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // locationDataGridViewTextBoxColumn
            // 
            this.locationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.locationDataGridViewTextBoxColumn.DataPropertyName = "Location";
            this.locationDataGridViewTextBoxColumn.HeaderText = "Location";
            this.locationDataGridViewTextBoxColumn.Name = "locationDataGridViewTextBoxColumn";
            this.locationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sublocationDataGridViewTextBoxColumn
            // 
            this.sublocationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sublocationDataGridViewTextBoxColumn.DataPropertyName = "Sublocation";
            this.sublocationDataGridViewTextBoxColumn.HeaderText = "Sublocation";
            this.sublocationDataGridViewTextBoxColumn.Name = "sublocationDataGridViewTextBoxColumn";
            this.sublocationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Remarks
            // 
            this.Remarks.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Remarks.DataPropertyName = "Remarks";
            this.Remarks.HeaderText = "Remarks";
            this.Remarks.Name = "Remarks";
            this.Remarks.ReadOnly = true;
            // 
            // quantityColumn
            // 
            this.quantityColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityColumn.DataPropertyName = "Quantity";
            this.quantityColumn.FillWeight = 80F;
            this.quantityColumn.HeaderText = "Quantity";
            this.quantityColumn.Name = "quantityColumn";
            this.quantityColumn.ReadOnly = true;
            // 
            // quantityBeforeDataGridViewTextBoxColumn
            // 
            this.quantityBeforeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityBeforeDataGridViewTextBoxColumn.DataPropertyName = "QuantityBefore";
            this.quantityBeforeDataGridViewTextBoxColumn.FillWeight = 80F;
            this.quantityBeforeDataGridViewTextBoxColumn.HeaderText = "Quantity Before";
            this.quantityBeforeDataGridViewTextBoxColumn.Name = "quantityBeforeDataGridViewTextBoxColumn";
            this.quantityBeforeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // quantityAfterDataGridViewTextBoxColumn
            // 
            this.quantityAfterDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityAfterDataGridViewTextBoxColumn.DataPropertyName = "QuantityAfter";
            this.quantityAfterDataGridViewTextBoxColumn.FillWeight = 80F;
            this.quantityAfterDataGridViewTextBoxColumn.HeaderText = "Quantity After";
            this.quantityAfterDataGridViewTextBoxColumn.Name = "quantityAfterDataGridViewTextBoxColumn";
            this.quantityAfterDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // CreatedUserName
            // 
            this.CreatedUserName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.CreatedUserName.DataPropertyName = "CreatedUserName";
            this.CreatedUserName.FillWeight = 80F;
            this.CreatedUserName.HeaderText = "User";
            this.CreatedUserName.Name = "CreatedUserName";
            this.CreatedUserName.ReadOnly = true;
            // 
            // tabPage5
            // 
            this.tabPage5.BackColor = System.Drawing.Color.White;
            this.tabPage5.Controls.Add(this.label1);
            this.tabPage5.Controls.Add(this.ctrlQuantityOnHand2);
            this.tabPage5.Controls.Add(this.lblQuantityReserved);
            this.tabPage5.Controls.Add(this.ctrlQuantitySold);
            this.tabPage5.Controls.Add(this.lblQuantityOnOrder);
            this.tabPage5.Controls.Add(this.ctrlQuantityOnOrder);
            this.tabPage5.Controls.Add(this.lblQuantityAvailable);
            this.tabPage5.Controls.Add(this.ctrlQuantityAvailable);
            this.tabPage5.Controls.Add(this.ctrlOrderHistoryDGV);
            this.tabPage5.Location = new System.Drawing.Point(4, 4);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Size = new System.Drawing.Size(742, 567);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "Order History";
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(30, 27);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "Quantity on Hand";
            // 
            // ctrlQuantityOnHand2
            // 
            this.ctrlQuantityOnHand2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantityOnHand2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantityOnHand2.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantityOnHand2.ReadOnly = true;
            this.ctrlQuantityOnHand2.TabStop = false;
            this.ctrlQuantityOnHand2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantityOnHand2.Location = new System.Drawing.Point(158, 24);
            this.ctrlQuantityOnHand2.Name = "ctrlQuantityOnHand2";
            this.ctrlQuantityOnHand2.Size = new System.Drawing.Size(120, 20);
            this.ctrlQuantityOnHand2.TabIndex = 2;
            // 
            // lblQuantityReserved
            // 
            this.lblQuantityReserved.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantityReserved.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblQuantityReserved.Location = new System.Drawing.Point(394, 27);
            this.lblQuantityReserved.Name = "lblQuantityReserved";
            this.lblQuantityReserved.Size = new System.Drawing.Size(125, 15);
            this.lblQuantityReserved.TabIndex = 3;
            this.lblQuantityReserved.Text = "Quantity Reserved";
            // 
            // ctrlQuantitySold
            // 
            this.ctrlQuantitySold.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantitySold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantitySold.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantitySold.ReadOnly = true;
            this.ctrlQuantitySold.TabStop = false;
            this.ctrlQuantitySold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantitySold.Location = new System.Drawing.Point(522, 24);
            this.ctrlQuantitySold.Name = "ctrlQuantitySold";
            this.ctrlQuantitySold.Size = new System.Drawing.Size(120, 20);
            this.ctrlQuantitySold.TabIndex = 4;
            // 
            // lblQuantityOnOrder
            // 
            this.lblQuantityOnOrder.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantityOnOrder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblQuantityOnOrder.Location = new System.Drawing.Point(30, 52);
            this.lblQuantityOnOrder.Name = "lblQuantityOnOrder";
            this.lblQuantityOnOrder.Size = new System.Drawing.Size(125, 15);
            this.lblQuantityOnOrder.TabIndex = 5;
            this.lblQuantityOnOrder.Text = "Quantity on Order";
            // 
            // ctrlQuantityOnOrder
            // 
            this.ctrlQuantityOnOrder.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantityOnOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantityOnOrder.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantityOnOrder.ReadOnly = true;
            this.ctrlQuantityOnOrder.TabStop = false;
            this.ctrlQuantityOnOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantityOnOrder.Location = new System.Drawing.Point(158, 49);
            this.ctrlQuantityOnOrder.Name = "ctrlQuantityOnOrder";
            this.ctrlQuantityOnOrder.Size = new System.Drawing.Size(120, 20);
            this.ctrlQuantityOnOrder.TabIndex = 6;
            // 
            // lblQuantityAvailable
            // 
            this.lblQuantityAvailable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantityAvailable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblQuantityAvailable.Location = new System.Drawing.Point(394, 52);
            this.lblQuantityAvailable.Name = "lblQuantityAvailable";
            this.lblQuantityAvailable.Size = new System.Drawing.Size(125, 15);
            this.lblQuantityAvailable.TabIndex = 7;
            this.lblQuantityAvailable.Text = "Quantity Available";
            // 
            // ctrlQuantityAvailable
            // 
            this.ctrlQuantityAvailable.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantityAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantityAvailable.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantityAvailable.ReadOnly = true;
            this.ctrlQuantityAvailable.TabStop = false;
            this.ctrlQuantityAvailable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantityAvailable.Location = new System.Drawing.Point(522, 49);
            this.ctrlQuantityAvailable.Name = "ctrlQuantityAvailable";
            this.ctrlQuantityAvailable.Size = new System.Drawing.Size(120, 20);
            this.ctrlQuantityAvailable.TabIndex = 8;
            // 
            // ctrlOrderHistoryDGV
            // 
            this.ctrlOrderHistoryDGV.AllowUserToAddRows = false;
            this.ctrlOrderHistoryDGV.AllowUserToDeleteRows = false;
            this.ctrlOrderHistoryDGV.AllowUserToResizeRows = false;
            this.ctrlOrderHistoryDGV.AutoGenerateColumns = false;
            this.ctrlOrderHistoryDGV.BackgroundColor = System.Drawing.Color.White;
            this.ctrlOrderHistoryDGV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlOrderHistoryDGV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ctrlOrderHistoryDGV.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orderTypeDataGridViewTextBoxColumn,
            this.orderNumberDataGridViewTextBoxColumn,
            this.customerVendorNameDataGridViewTextBoxColumn,
            this.orderDateDataGridViewTextBoxColumn,
            this.orderStatusDataGridViewTextBoxColumn,
            this.orderTotalDataGridViewTextBoxColumn,
            this.quantityDataGridViewTextBoxColumn1,
            this.unitPriceDataGridViewTextBoxColumn,
            this.subTotalDataGridViewTextBoxColumn});
            this.ctrlOrderHistoryDGV.DataSource = this.itemOrderHistoryListBindingSource;
            this.ctrlOrderHistoryDGV.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlOrderHistoryDGV.Location = new System.Drawing.Point(26, 82);
            this.ctrlOrderHistoryDGV.Name = "ctrlOrderHistoryDGV";
            this.ctrlOrderHistoryDGV.ReadOnly = true;
            this.ctrlOrderHistoryDGV.RowHeadersVisible = false;
            this.ctrlOrderHistoryDGV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlOrderHistoryDGV.Size = new System.Drawing.Size(690, 462);
            this.ctrlOrderHistoryDGV.TabIndex = 9;
            this.ctrlOrderHistoryDGV.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // orderTypeDataGridViewTextBoxColumn
            // 
            this.orderTypeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.orderTypeDataGridViewTextBoxColumn.DataPropertyName = "StrOrderType";
            this.orderTypeDataGridViewTextBoxColumn.HeaderText = "Order Type";
            this.orderTypeDataGridViewTextBoxColumn.Name = "orderTypeDataGridViewTextBoxColumn";
            this.orderTypeDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // orderNumberDataGridViewTextBoxColumn
            // 
            this.orderNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.orderNumberDataGridViewTextBoxColumn.DataPropertyName = "OrderNumber";
            this.orderNumberDataGridViewTextBoxColumn.HeaderText = "Order #";
            this.orderNumberDataGridViewTextBoxColumn.Name = "orderNumberDataGridViewTextBoxColumn";
            this.orderNumberDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // customerVendorNameDataGridViewTextBoxColumn
            // 
            this.customerVendorNameDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.customerVendorNameDataGridViewTextBoxColumn.DataPropertyName = "CustomerVendorName";
            this.customerVendorNameDataGridViewTextBoxColumn.HeaderText = "Customer / Vendor";
            this.customerVendorNameDataGridViewTextBoxColumn.Name = "customerVendorNameDataGridViewTextBoxColumn";
            this.customerVendorNameDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // orderDateDataGridViewTextBoxColumn
            // 
            this.orderDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.orderDateDataGridViewTextBoxColumn.DataPropertyName = "OrderDate";
            this.orderDateDataGridViewTextBoxColumn.HeaderText = "Order Date";
            this.orderDateDataGridViewTextBoxColumn.Name = "orderDateDataGridViewTextBoxColumn";
            this.orderDateDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // orderStatusDataGridViewTextBoxColumn
            // 
            this.orderStatusDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.orderStatusDataGridViewTextBoxColumn.DataPropertyName = "OrderStatusString";
            this.orderStatusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.orderStatusDataGridViewTextBoxColumn.Name = "orderStatusDataGridViewTextBoxColumn";
            this.orderStatusDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // orderTotalDataGridViewTextBoxColumn
            // 
            this.orderTotalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.orderTotalDataGridViewTextBoxColumn.DataPropertyName = "CurrencyOrderTotal";
            this.orderTotalDataGridViewTextBoxColumn.HeaderText = "Order Total";
            this.orderTotalDataGridViewTextBoxColumn.Name = "orderTotalDataGridViewTextBoxColumn";
            this.orderTotalDataGridViewTextBoxColumn.ReadOnly = true;
            this.orderTotalDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // quantityDataGridViewTextBoxColumn1
            // 
            this.quantityDataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityDataGridViewTextBoxColumn1.DataPropertyName = "QuantityStruct";
            this.quantityDataGridViewTextBoxColumn1.HeaderText = "Quantity";
            this.quantityDataGridViewTextBoxColumn1.Name = "quantityDataGridViewTextBoxColumn1";
            this.quantityDataGridViewTextBoxColumn1.ReadOnly = true;
            this.quantityDataGridViewTextBoxColumn1.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // unitPriceDataGridViewTextBoxColumn
            // 
            this.unitPriceDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.unitPriceDataGridViewTextBoxColumn.DataPropertyName = "CurrencyUnitPrice";
            this.unitPriceDataGridViewTextBoxColumn.HeaderText = "Unit Price";
            this.unitPriceDataGridViewTextBoxColumn.Name = "unitPriceDataGridViewTextBoxColumn";
            this.unitPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.unitPriceDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // subTotalDataGridViewTextBoxColumn
            // 
            this.subTotalDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.subTotalDataGridViewTextBoxColumn.DataPropertyName = "CurrencySubTotal";
            this.subTotalDataGridViewTextBoxColumn.HeaderText = "Sub-Total";
            this.subTotalDataGridViewTextBoxColumn.Name = "subTotalDataGridViewTextBoxColumn";
            this.subTotalDataGridViewTextBoxColumn.ReadOnly = true;
            this.subTotalDataGridViewTextBoxColumn.DefaultCellStyle.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            // 
            // tabPageProductVendors
            // 
            this.tabPageProductVendors.BackColor = System.Drawing.Color.White;
            this.tabPageProductVendors.Controls.Add(this.ctrlProductVendorsTable);
            this.tabPageProductVendors.Location = new System.Drawing.Point(4, 4);
            this.tabPageProductVendors.Name = "tabPageProductVendors";
            this.tabPageProductVendors.Size = new System.Drawing.Size(742, 567);
            this.tabPageProductVendors.TabIndex = 4;
            this.tabPageProductVendors.Text = "Product Vendors";
            // 
            // ctrlProductVendorsTable
            // 
            this.ctrlProductVendorsTable.AllowUserToAddRows = true;
            this.ctrlProductVendorsTable.AllowUserToDeleteRows = true;
            this.ctrlProductVendorsTable.AllowUserToResizeRows = false;
            this.ctrlProductVendorsTable.AutoGenerateColumns = false;
            this.ctrlProductVendorsTable.BackgroundColor = System.Drawing.Color.White;
            this.ctrlProductVendorsTable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlProductVendorsTable.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.ctrlProductVendorsTable.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.vendorIdDataGridViewTextBoxColumn,
            this.vendorPriceColumn,
            this.vendorItemCodeColumn});
            this.ctrlProductVendorsTable.DataSource = this.productVendorsBindingSource;
            this.ctrlProductVendorsTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ctrlProductVendorsTable.Location = new System.Drawing.Point(26, 24);
            this.ctrlProductVendorsTable.Name = "ctrlProductVendorsTable";
            this.ctrlProductVendorsTable.RowHeadersVisible = false;
            this.ctrlProductVendorsTable.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.ctrlProductVendorsTable.Size = new System.Drawing.Size(690, 520);
            this.ctrlProductVendorsTable.TabIndex = 1;
            this.ctrlProductVendorsTable.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // vendorIdDataGridViewTextBoxColumn
            // 
            this.vendorIdDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.vendorIdDataGridViewTextBoxColumn.DataPropertyName = "VendorId";
            this.vendorIdDataGridViewTextBoxColumn.HeaderText = "Vendor";
            this.vendorIdDataGridViewTextBoxColumn.Name = "vendorIdDataGridViewTextBoxColumn";
            // 
            // vendorPriceColumn
            // 
            this.vendorPriceColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.vendorPriceColumn.DataPropertyName = "Cost";
            this.vendorPriceColumn.FillWeight = 60F;
            this.vendorPriceColumn.HeaderText = "Vendor Price";
            this.vendorPriceColumn.Name = "vendorPriceColumn";
            // 
            // vendorItemCodeColumn
            // 
            this.vendorItemCodeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.vendorItemCodeColumn.DataPropertyName = "VendorItemCode";
            this.vendorItemCodeColumn.HeaderText = "Vendor Product Code";
            this.vendorItemCodeColumn.Name = "vendorItemCodeColumn";
            // 
            // currentQtyContextMenu
            // 
            this.currentQtyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adjustSelectedStockToolStripMenuItem,
            this.transferSelectedRowToolStripMenuItem});
            this.currentQtyContextMenu.Name = "currentQtyContextMenu";
            this.currentQtyContextMenu.Size = new System.Drawing.Size(191, 48);
            // 
            // adjustSelectedStockToolStripMenuItem
            // 
            this.adjustSelectedStockToolStripMenuItem.Name = "adjustSelectedStockToolStripMenuItem";
            this.adjustSelectedStockToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.adjustSelectedStockToolStripMenuItem.Text = "&Adjust Selected Row";
            // 
            // transferSelectedRowToolStripMenuItem
            // 
            this.transferSelectedRowToolStripMenuItem.Name = "transferSelectedRowToolStripMenuItem";
            this.transferSelectedRowToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.transferSelectedRowToolStripMenuItem.Text = "&Transfer Selected Row";
            // 
            // businessAddressToolStripMenuItem
            // 
            this.businessAddressToolStripMenuItem.Name = "businessAddressToolStripMenuItem";
            this.businessAddressToolStripMenuItem.Text = "Business Address";
            // 
            // billingAddressToolStripMenuItem
            // 
            this.billingAddressToolStripMenuItem.Name = "billingAddressToolStripMenuItem";
            this.billingAddressToolStripMenuItem.Text = "Billing Address";
            // 
            // shippingAddressToolStripMenuItem
            // 
            this.shippingAddressToolStripMenuItem.Name = "shippingAddressToolStripMenuItem";
            this.shippingAddressToolStripMenuItem.Text = "Shipping Address";
            // 
            // addAnotherToolStripMenuItem
            // 
            this.addAnotherToolStripMenuItem.Name = "addAnotherToolStripMenuItem";
            this.addAnotherToolStripMenuItem.Text = "Add New Address";
            // 
            // deleteCurrentAddressToolStripMenuItem
            // 
            this.deleteCurrentAddressToolStripMenuItem.Name = "deleteCurrentAddressToolStripMenuItem";
            this.deleteCurrentAddressToolStripMenuItem.Text = "Delete Current Address";
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            // 
            // toolStripMenuItem4
            // 
            this.toolStripMenuItem4.Name = "toolStripMenuItem4";
            // 
            // toolStripMenuItem5
            // 
            this.toolStripMenuItem5.Name = "toolStripMenuItem5";
            // 
            // toolStripMenuItem6
            // 
            this.toolStripMenuItem6.Name = "toolStripMenuItem6";
            // 
            // toolStripMenuItem7
            // 
            this.toolStripMenuItem7.Name = "toolStripMenuItem7";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            // 
            // toolStripMenuItem9
            // 
            this.toolStripMenuItem9.Name = "toolStripMenuItem9";
            // 
            // toolStripMenuItem10
            // 
            this.toolStripMenuItem10.Name = "toolStripMenuItem10";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            // 
            // toolStripSeparator7
            // 
            this.toolStripSeparator7.Name = "toolStripSeparator7";
            // 
            // toolStripSeparator8
            // 
            this.toolStripSeparator8.Name = "toolStripSeparator8";
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.9D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(238)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(184)))), ((int)(((byte)(228)))), ((int)(((byte)(255)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(3)))), ((int)(((byte)(116)))), ((int)(((byte)(229)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.System;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.productBindingSource;
            // 
            // errorProvider2
            // 
            this.errorProvider2.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider2.ContainerControl = this;
            // 
            // CtrlProductForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.ctrlToptoolbarSplitPanel);
            this.Name = "CtrlProductForm";
            this.Size = new System.Drawing.Size(750, 625);
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productBomListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productVendorsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productVendorItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemInventoryListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentQtyAdjustmentBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.currentQtyAdjustmentLineListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTransactionHistoryListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemOrderHistoryListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumItemTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumCostingMethodType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryCacheListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customFieldsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyPreferencesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlCurrentQuantityTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlBomTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlMovementHistoryDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlOrderHistoryDGV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlProductVendorsTable)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sublocationDataGridViewTextBoxColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ctrlPrices1)).EndInit();
            this.currentQtyContextMenu.ResumeLayout(false);
            this.ctrlCustomInfoBasePanel.ResumeLayout(false);
            this.ctrlCustomInfoBasePanel.PerformLayout();
            this.ctrlRemarksBasePanel.ResumeLayout(false);
            this.ctrlRemarksBasePanel.PerformLayout();
            this.ctrlMeasurementBasePanel.ResumeLayout(false);
            this.ctrlMeasurementBasePanel.PerformLayout();
            this.ctrlUomBasePanel.ResumeLayout(false);
            this.ctrlUomBasePanel.PerformLayout();
            this.tabPageProductVendors.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage5.PerformLayout();
            this.tabPageMovementHistory.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ctrlTab.ResumeLayout(false);
            this.ctrlFormToolbar.ResumeLayout(false);
            this.ctrlFormToolbar.PerformLayout();
            this.ctrlToptoolbarSplitPanel.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.Panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
