namespace Renrenex.Rapid.Module
{
    partial class CtrlStockedProductForm
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Skybound.VisualTips.VisualTip visualTip31 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip32 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip33 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip34 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip35 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip36 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip37 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip38 = new Skybound.VisualTips.VisualTip();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlStockedProductForm));
            Skybound.VisualTips.VisualTip visualTip39 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip40 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip41 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip42 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip43 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip44 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip45 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip46 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip47 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip48 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip49 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip50 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip51 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip52 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip53 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip54 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip55 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip56 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip57 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip58 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip59 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip60 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip61 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip62 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip63 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip64 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip65 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip66 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip67 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip68 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip69 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip70 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip71 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip72 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip73 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip74 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip75 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip76 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer2 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            this.ctrlPurchasable = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.productBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlSellable = new Renrenex.Rapid.Base.CtrlStyledCheckBox();
            this.textBox3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.productVendorItemBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.pictureBox5 = new Renrenex.Rapid.Base.CtrlStyledPictureBox();
            this.ctrlQuantity6 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.companyPreferencesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlQuantity1 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantity8 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantitySold = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantityOnHand = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlCurrency2 = new Renrenex.Rapid.Base.CtrlCurrency();
            this.ctrlQuantity2 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantity4 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantityOnOrder = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantity3 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantity7 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantityAvailable = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlCost = new Renrenex.Rapid.Base.CtrlCurrency();
            this.ctrlFormToolbar = new System.Windows.Forms.ToolStrip();
            this.bttnNew = new System.Windows.Forms.ToolStripButton();
            this.bttnSave = new System.Windows.Forms.ToolStripButton();
            this.bttnPrint = new System.Windows.Forms.ToolStripSplitButton();
            this.bttnPrint_ProductInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.currentInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bttnPrint_ProductTransactionHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnCopy = new System.Windows.Forms.ToolStripButton();
            this.bttnVersions = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnDeactivate = new System.Windows.Forms.ToolStripButton();
            this.bttnClose = new System.Windows.Forms.ToolStripButton();
            this.bttnAttachment = new System.Windows.Forms.ToolStripButton();
            this.toolStripDropDownButton1 = new System.Windows.Forms.ToolStripDropDownButton();
            this.newToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.activateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.duplicateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.addAttachmentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ctrlQuantity5 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.comboBox9 = new Renrenex.Rapid.Base.CtrlStyledComboBox();
            this.enumItemTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlCustom3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.customFieldsBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlCustom2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlCustom1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.textBox20 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlPreferredVendor = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.categoryCacheListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.ctrlItemTaxCode = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.textBox2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.textBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlBarcode = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlToptoolbarSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlTab = new Renrenex.Rapid.Base.CtrlStyledTab();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.ctrlCustomPanel1 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlAddCustomFields = new System.Windows.Forms.LinkLabel();
            this.ctrlCustom5 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom5 = new System.Windows.Forms.Label();
            this.ctrlCustom4 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom4 = new System.Windows.Forms.Label();
            this.ctrlLocation = new Renrenex.Rapid.Base.CtrlDropdownHostLocation();
            this.ctrlLastPurchasePrice = new Renrenex.Rapid.Base.CtrlCurrency();
            this.ctrlLblLastPurchasePrice = new System.Windows.Forms.Label();
            this.ctrlCategory1 = new Renrenex.Rapid.Base.CtrlCategory();
            this.ctrlPrices1 = new Renrenex.Rapid.Base.CtrlPrices();
            this.ctrlSublocation = new Renrenex.Rapid.Base.CtrlDropdownHostSublocation();
            this.ctrlUnits = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.label42 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lblSublocation = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.ctrlLblCustom3 = new System.Windows.Forms.Label();
            this.ctrlLblCustom2 = new System.Windows.Forms.Label();
            this.ctrlLblCustom1 = new System.Windows.Forms.Label();
            this.ctrlLineWithText7 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.label41 = new System.Windows.Forms.Label();
            this.ctrlLblCost = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.ctrlLineWithText3 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.label11 = new System.Windows.Forms.Label();
            this.lblUnits = new System.Windows.Forms.Label();
            this.ctrlLineWithText6 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.ctrlLineWithText5 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.ctrlLineWithText2 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.label14 = new System.Windows.Forms.Label();
            this.lblBarcode = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.ctrlCustom10 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom10 = new System.Windows.Forms.Label();
            this.ctrlCustom9 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom9 = new System.Windows.Forms.Label();
            this.ctrlCustom8 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom8 = new System.Windows.Forms.Label();
            this.ctrlCustom7 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom7 = new System.Windows.Forms.Label();
            this.ctrlCustom6 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom6 = new System.Windows.Forms.Label();
            this.ctrlCustomInfoHeader = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.ctrlDropdownHostDate2 = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.ctrlDropdownHostDate1 = new Renrenex.Rapid.Base.CtrlDropdownHostDate();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ctrlLineWithText10 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.ctrlClearPictureButton = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlQuantity13 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantity14 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantity15 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.ctrlQuantity16 = new Renrenex.Rapid.Base.CtrlQuantity();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.ctrlLineWithText9 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.ctrlLineWithText8 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.ctrlUploadFileBttn1 = new Renrenex.Rapid.Base.CtrlUploadFileBttn();
            this.ctrlLineWithText4 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.label18 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.ctrlLineWithText1 = new Renrenex.Rapid.Base.CtrlLineWithText();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlCustomPanel6 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel3 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.dataGridView1 = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.locationColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new Renrenex.Rapid.Base.CtrlDGVSublocationDisplay();
            this.Column4 = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.currentQtyContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.adjustSelectedStockToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transferSelectedRowToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.itemInventoryListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.bttnTransferStock = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.bttnAdjustStock = new Renrenex.Rapid.Base.CtrlStyledButton();
            this.ctrlCustomPanel5 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.lblQuantityOnOrder = new System.Windows.Forms.Label();
            this.lblQuantityAvailable = new System.Windows.Forms.Label();
            this.lblQuantitySold = new System.Windows.Forms.Label();
            this.lblQuantityOnHand = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.ctrlCustomPanel2 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.ctrlCustomPanel4 = new Renrenex.Rapid.Base.CtrlCustomPanel();
            this.dataGridView2 = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.transactionTypeColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.enumInventoryBatchTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.transactionDateDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVDateTimeColumn();
            this.locationDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sublocationDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVSublocationDisplay();
            this.quantityBeforeDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.quantityAfterDataGridViewTextBoxColumn = new Renrenex.Rapid.Base.CtrlDGVQuantity();
            this.CreatedUserName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemTransactionHistoryListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.visualTipProvider1 = new Skybound.VisualTips.VisualTipProvider(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.productVendorItemBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyPreferencesBindingSource)).BeginInit();
            this.ctrlFormToolbar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enumItemTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customFieldsBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryCacheListBindingSource)).BeginInit();
            this.ctrlToptoolbarSplitPanel.Panel1.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.Panel2.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.ctrlCustomPanel1.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.ctrlCustomPanel6.SuspendLayout();
            this.ctrlCustomPanel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Column3)).BeginInit();
            this.currentQtyContextMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.itemInventoryListBindingSource)).BeginInit();
            this.ctrlCustomPanel5.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.ctrlCustomPanel2.SuspendLayout();
            this.ctrlCustomPanel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumInventoryBatchTypeBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sublocationDataGridViewTextBoxColumn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTransactionHistoryListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            // 
            // ctrlPurchasable
            // 
            this.ctrlPurchasable.AutoSize = true;
            this.ctrlPurchasable.Checked = true;
            this.ctrlPurchasable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctrlPurchasable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.productBindingSource, "IsPurchaseable", true));
            this.ctrlPurchasable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlPurchasable.ForeColor = System.Drawing.Color.Black;
            this.ctrlPurchasable.Location = new System.Drawing.Point(458, 229);
            this.ctrlPurchasable.Name = "ctrlPurchasable";
            this.ctrlPurchasable.Size = new System.Drawing.Size(11, 11);
            this.ctrlPurchasable.TabIndex = 15;
            this.ctrlPurchasable.CheckedChanged += new System.EventHandler(this.ctrlPurchasable_CheckedChanged);
            // 
            // productBindingSource
            // 
            this.productBindingSource.DataSource = typeof(Product);
            // 
            // ctrlSellable
            // 
            this.ctrlSellable.AutoSize = true;
            this.ctrlSellable.Checked = true;
            this.ctrlSellable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ctrlSellable.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.productBindingSource, "IsSellable", true));
            this.ctrlSellable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlSellable.ForeColor = System.Drawing.Color.Black;
            this.ctrlSellable.Location = new System.Drawing.Point(107, 229);
            this.ctrlSellable.Name = "ctrlSellable";
            this.ctrlSellable.Size = new System.Drawing.Size(11, 11);
            this.ctrlSellable.TabIndex = 12;
            this.ctrlSellable.CheckedChanged += new System.EventHandler(this.ctrlSellable_CheckedChanged);
            // 
            // textBox3
            // 
            this.textBox3.BorderColor = System.Drawing.Color.LightGray;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox3.ConvertEnterToTab = true;
            this.textBox3.ConvertEnterToTabForDialogs = false;
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productVendorItemBindingSource, "VenodrItemCode", true));
            this.textBox3.Location = new System.Drawing.Point(472, 277);
            this.textBox3.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(140, 20);
            this.textBox3.TabIndex = 17;
            // 
            // productVendorItemBindingSource
            // 
            this.productVendorItemBindingSource.DataSource = typeof(ProductVendorItem);
            // 
            // pictureBox5
            // 
            this.pictureBox5.BackColor = System.Drawing.Color.Transparent;
            this.pictureBox5.BorderColor = System.Drawing.Color.LightGray;
            this.pictureBox5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox5.Location = new System.Drawing.Point(340, 38);
            this.pictureBox5.Name = "pictureBox5";
            this.pictureBox5.Size = new System.Drawing.Size(258, 179);
            this.pictureBox5.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox5.TabIndex = 225;
            this.pictureBox5.TabStop = false;
            // 
            // ctrlQuantity6
            // 
            this.ctrlQuantity6.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity6.ConvertEnterToTab = true;
            this.ctrlQuantity6.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity6.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "LengthUomDisplay", true));
            this.ctrlQuantity6.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "CaseWidth", true));
            this.ctrlQuantity6.EditingCellValueChanged = true;
            this.ctrlQuantity6.Location = new System.Drawing.Point(132, 284);
            this.ctrlQuantity6.Name = "ctrlQuantity6";
            this.ctrlQuantity6.Size = new System.Drawing.Size(162, 20);
            this.ctrlQuantity6.TabIndex = 7;
            this.ctrlQuantity6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity6.Uom = null;
            this.ctrlQuantity6.Value = null;
            // 
            // companyPreferencesBindingSource
            // 
            this.companyPreferencesBindingSource.DataSource = typeof(CompanyPreferences);
            // 
            // ctrlQuantity1
            // 
            this.ctrlQuantity1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity1.ConvertEnterToTab = true;
            this.ctrlQuantity1.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity1.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ReorderPoint", true));
            this.ctrlQuantity1.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantity1.EditingCellValueChanged = true;
            this.ctrlQuantity1.Location = new System.Drawing.Point(459, 87);
            this.ctrlQuantity1.Name = "ctrlQuantity1";
            this.ctrlQuantity1.Size = new System.Drawing.Size(153, 20);
            this.ctrlQuantity1.TabIndex = 8;
            this.ctrlQuantity1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity1.Uom = null;
            this.ctrlQuantity1.Value = null;
            // 
            // ctrlQuantity8
            // 
            this.ctrlQuantity8.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity8.ConvertEnterToTab = true;
            this.ctrlQuantity8.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity8.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "WeightUomDisplay", true));
            this.ctrlQuantity8.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "CaseWeight", true));
            this.ctrlQuantity8.EditingCellValueChanged = true;
            this.ctrlQuantity8.Location = new System.Drawing.Point(132, 334);
            this.ctrlQuantity8.Name = "ctrlQuantity8";
            this.ctrlQuantity8.Size = new System.Drawing.Size(162, 20);
            this.ctrlQuantity8.TabIndex = 9;
            this.ctrlQuantity8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity8.Uom = null;
            this.ctrlQuantity8.Value = null;
            // 
            // ctrlQuantitySold
            // 
            this.ctrlQuantitySold.BackColor = System.Drawing.Color.White;
            this.ctrlQuantitySold.BorderColor = System.Drawing.Color.White;
            this.ctrlQuantitySold.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantitySold.ConvertEnterToTab = true;
            this.ctrlQuantitySold.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantitySold.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantitySold.EditingCellValueChanged = true;
            this.ctrlQuantitySold.Location = new System.Drawing.Point(136, 53);
            this.ctrlQuantitySold.Name = "ctrlQuantitySold";
            this.ctrlQuantitySold.ReadOnly = true;
            this.ctrlQuantitySold.Size = new System.Drawing.Size(75, 20);
            this.ctrlQuantitySold.TabIndex = 3;
            this.ctrlQuantitySold.TabStop = false;
            this.ctrlQuantitySold.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantitySold.Uom = "";
            this.ctrlQuantitySold.Value = null;
            // 
            // ctrlQuantityOnHand
            // 
            this.ctrlQuantityOnHand.BackColor = System.Drawing.Color.White;
            this.ctrlQuantityOnHand.BorderColor = System.Drawing.Color.White;
            this.ctrlQuantityOnHand.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantityOnHand.ConvertEnterToTab = true;
            this.ctrlQuantityOnHand.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantityOnHand.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantityOnHand.EditingCellValueChanged = true;
            this.ctrlQuantityOnHand.Location = new System.Drawing.Point(136, 21);
            this.ctrlQuantityOnHand.Name = "ctrlQuantityOnHand";
            this.ctrlQuantityOnHand.ReadOnly = true;
            this.ctrlQuantityOnHand.Size = new System.Drawing.Size(77, 20);
            this.ctrlQuantityOnHand.TabIndex = 1;
            this.ctrlQuantityOnHand.TabStop = false;
            this.ctrlQuantityOnHand.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantityOnHand.Uom = "";
            this.ctrlQuantityOnHand.Value = null;
            // 
            // ctrlCurrency2
            // 
            this.ctrlCurrency2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCurrency2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCurrency2.ConvertEnterToTab = true;
            this.ctrlCurrency2.ConvertEnterToTabForDialogs = false;
            this.ctrlCurrency2.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.productVendorItemBindingSource, "Cost", true));
            this.ctrlCurrency2.EditingCellFormattedValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.ctrlCurrency2.EditingCellValueChanged = true;
            this.ctrlCurrency2.Location = new System.Drawing.Point(472, 302);
            this.ctrlCurrency2.Name = "ctrlCurrency2";
            this.ctrlCurrency2.Nullable = true;
            this.ctrlCurrency2.NullableValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrlCurrency2.Size = new System.Drawing.Size(140, 20);
            this.ctrlCurrency2.TabIndex = 18;
            this.ctrlCurrency2.Text = "0";
            this.ctrlCurrency2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlCurrency2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ctrlQuantity2
            // 
            this.ctrlQuantity2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity2.ConvertEnterToTab = true;
            this.ctrlQuantity2.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity2.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ReorderQuantity", true));
            this.ctrlQuantity2.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantity2.EditingCellValueChanged = true;
            this.ctrlQuantity2.Location = new System.Drawing.Point(459, 112);
            this.ctrlQuantity2.Name = "ctrlQuantity2";
            this.ctrlQuantity2.Size = new System.Drawing.Size(153, 20);
            this.ctrlQuantity2.TabIndex = 9;
            this.ctrlQuantity2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity2.Uom = null;
            this.ctrlQuantity2.Value = null;
            // 
            // ctrlQuantity4
            // 
            this.ctrlQuantity4.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity4.ConvertEnterToTab = true;
            this.ctrlQuantity4.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity4.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantity4.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "InnerPackQty", true));
            this.ctrlQuantity4.EditingCellValueChanged = true;
            this.ctrlQuantity4.Location = new System.Drawing.Point(132, 197);
            this.ctrlQuantity4.Name = "ctrlQuantity4";
            this.ctrlQuantity4.Size = new System.Drawing.Size(162, 20);
            this.ctrlQuantity4.TabIndex = 5;
            this.ctrlQuantity4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity4.Uom = null;
            this.ctrlQuantity4.Value = null;
            // 
            // ctrlQuantityOnOrder
            // 
            this.ctrlQuantityOnOrder.BackColor = System.Drawing.Color.White;
            this.ctrlQuantityOnOrder.BorderColor = System.Drawing.Color.White;
            this.ctrlQuantityOnOrder.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantityOnOrder.ConvertEnterToTab = true;
            this.ctrlQuantityOnOrder.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantityOnOrder.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantityOnOrder.EditingCellValueChanged = true;
            this.ctrlQuantityOnOrder.Location = new System.Drawing.Point(136, 85);
            this.ctrlQuantityOnOrder.Name = "ctrlQuantityOnOrder";
            this.ctrlQuantityOnOrder.ReadOnly = true;
            this.ctrlQuantityOnOrder.Size = new System.Drawing.Size(75, 20);
            this.ctrlQuantityOnOrder.TabIndex = 5;
            this.ctrlQuantityOnOrder.TabStop = false;
            this.ctrlQuantityOnOrder.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantityOnOrder.Uom = "";
            this.ctrlQuantityOnOrder.Value = null;
            // 
            // ctrlQuantity3
            // 
            this.ctrlQuantity3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity3.ConvertEnterToTab = true;
            this.ctrlQuantity3.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity3.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantity3.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "MasterPackQty", true));
            this.ctrlQuantity3.EditingCellValueChanged = true;
            this.ctrlQuantity3.Location = new System.Drawing.Point(132, 172);
            this.ctrlQuantity3.Name = "ctrlQuantity3";
            this.ctrlQuantity3.Size = new System.Drawing.Size(162, 20);
            this.ctrlQuantity3.TabIndex = 4;
            this.ctrlQuantity3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity3.Uom = null;
            this.ctrlQuantity3.Value = null;
            // 
            // ctrlQuantity7
            // 
            this.ctrlQuantity7.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity7.ConvertEnterToTab = true;
            this.ctrlQuantity7.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity7.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "LengthUomDisplay", true));
            this.ctrlQuantity7.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "CaseHeight", true));
            this.ctrlQuantity7.EditingCellValueChanged = true;
            this.ctrlQuantity7.Location = new System.Drawing.Point(132, 309);
            this.ctrlQuantity7.Name = "ctrlQuantity7";
            this.ctrlQuantity7.Size = new System.Drawing.Size(162, 20);
            this.ctrlQuantity7.TabIndex = 8;
            this.ctrlQuantity7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity7.Uom = null;
            this.ctrlQuantity7.Value = null;
            // 
            // ctrlQuantityAvailable
            // 
            this.ctrlQuantityAvailable.BackColor = System.Drawing.Color.White;
            this.ctrlQuantityAvailable.BorderColor = System.Drawing.Color.White;
            this.ctrlQuantityAvailable.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantityAvailable.ConvertEnterToTab = true;
            this.ctrlQuantityAvailable.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantityAvailable.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.productBindingSource, "Uom", true));
            this.ctrlQuantityAvailable.EditingCellValueChanged = true;
            this.ctrlQuantityAvailable.Location = new System.Drawing.Point(136, 117);
            this.ctrlQuantityAvailable.Name = "ctrlQuantityAvailable";
            this.ctrlQuantityAvailable.ReadOnly = true;
            this.ctrlQuantityAvailable.Size = new System.Drawing.Size(75, 20);
            this.ctrlQuantityAvailable.TabIndex = 7;
            this.ctrlQuantityAvailable.TabStop = false;
            this.ctrlQuantityAvailable.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantityAvailable.Uom = "";
            this.ctrlQuantityAvailable.Value = null;
            // 
            // ctrlCost
            // 
            this.ctrlCost.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCost.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCost.ConvertEnterToTab = true;
            this.ctrlCost.ConvertEnterToTabForDialogs = false;
            this.ctrlCost.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.productBindingSource, "Cost", true));
            this.ctrlCost.EditingCellFormattedValue = ((object)(new decimal(new int[] {
            0,
            0,
            0,
            0})));
            this.ctrlCost.EditingCellValueChanged = true;
            this.ctrlCost.Location = new System.Drawing.Point(459, 37);
            this.ctrlCost.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ctrlCost.Name = "ctrlCost";
            this.ctrlCost.Nullable = true;
            this.ctrlCost.NullableValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.ctrlCost.Size = new System.Drawing.Size(153, 20);
            this.ctrlCost.TabIndex = 6;
            this.ctrlCost.Text = "0";
            this.ctrlCost.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlCost.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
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
            this.toolStripSeparator2,
            this.bttnCopy,
            this.bttnVersions,
            this.toolStripSeparator1,
            this.bttnDeactivate,
            this.bttnClose,
            this.bttnAttachment,
            this.toolStripDropDownButton1});
            this.ctrlFormToolbar.Location = new System.Drawing.Point(0, 0);
            this.ctrlFormToolbar.Name = "ctrlFormToolbar";
            this.ctrlFormToolbar.Padding = new System.Windows.Forms.Padding(0);
            this.ctrlFormToolbar.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlFormToolbar.Size = new System.Drawing.Size(638, 25);
            this.ctrlFormToolbar.TabIndex = 0;
            this.ctrlFormToolbar.Text = "toolStrip1";
            // 
            // bttnNew
            // 
            this.bttnNew.AutoToolTip = false;
            this.bttnNew.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnNew.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_New_16;
            this.bttnNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnNew.Name = "bttnNew";
            this.bttnNew.Size = new System.Drawing.Size(51, 22);
            this.bttnNew.Text = "New";
            visualTip31.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_New_16;
            visualTip31.Text = "Create a new product or service.";
            visualTip31.Title = "New Product  (Ctrl+N)";
            this.visualTipProvider1.SetVisualTip(this.bttnNew, visualTip31);
            this.bttnNew.Click += new System.EventHandler(this.bttnNew_Click);
            // 
            // bttnSave
            // 
            this.bttnSave.AutoToolTip = false;
            this.bttnSave.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnSave.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Save_16;
            this.bttnSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnSave.Name = "bttnSave";
            this.bttnSave.Size = new System.Drawing.Size(51, 22);
            this.bttnSave.Text = "Save";
            visualTip32.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Save_16;
            visualTip32.Text = "Save the current product information.";
            visualTip32.Title = "Save Product  (Ctrl+S)";
            this.visualTipProvider1.SetVisualTip(this.bttnSave, visualTip32);
            this.bttnSave.Click += new System.EventHandler(this.bttnSave_Click);
            // 
            // bttnPrint
            // 
            this.bttnPrint.AutoToolTip = false;
            this.bttnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bttnPrint_ProductInfo,
            this.currentInventoryToolStripMenuItem,
            this.bttnPrint_ProductTransactionHistory});
            this.bttnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnPrint.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
            this.bttnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnPrint.Name = "bttnPrint";
            this.bttnPrint.Size = new System.Drawing.Size(64, 22);
            this.bttnPrint.Text = "Print";
            this.bttnPrint.Visible = false;
            visualTip33.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
            visualTip33.Text = "Print the information related to this product.";
            visualTip33.Title = "Print Product Information  (Ctrl+P)";
            this.visualTipProvider1.SetVisualTip(this.bttnPrint, visualTip33);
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
            this.currentInventoryToolStripMenuItem.Click += new System.EventHandler(this.currentInventoryToolStripMenuItem_Click);
            // 
            // bttnPrint_ProductTransactionHistory
            // 
            this.bttnPrint_ProductTransactionHistory.Name = "bttnPrint_ProductTransactionHistory";
            this.bttnPrint_ProductTransactionHistory.Size = new System.Drawing.Size(177, 22);
            this.bttnPrint_ProductTransactionHistory.Text = "Transaction History";
            this.bttnPrint_ProductTransactionHistory.Click += new System.EventHandler(this.bttnPrint_ProductTransactionHistory_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // bttnCopy
            // 
            this.bttnCopy.AutoToolTip = false;
            this.bttnCopy.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnCopy.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
            this.bttnCopy.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnCopy.Name = "bttnCopy";
            this.bttnCopy.Size = new System.Drawing.Size(77, 22);
            this.bttnCopy.Text = "Duplicate";
            visualTip34.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
            visualTip34.Text = "Create a new product with the exact same information of this current product.";
            visualTip34.Title = "Duplicate Product  (Ctrl+D)";
            this.visualTipProvider1.SetVisualTip(this.bttnCopy, visualTip34);
            this.bttnCopy.Click += new System.EventHandler(this.bttnCopy_Click);
            // 
            // bttnVersions
            // 
            this.bttnVersions.AutoToolTip = false;
            this.bttnVersions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnVersions.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Version_16;
            this.bttnVersions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnVersions.Name = "bttnVersions";
            this.bttnVersions.Size = new System.Drawing.Size(71, 22);
            this.bttnVersions.Text = "Versions";
            visualTip35.DisabledMessage = "Since this entity is not yet saved, there are no old versions to look at.";
            visualTip35.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Version_16;
            visualTip35.Text = "Look at older versions of this product\'s information.";
            visualTip35.Title = "Older Versions  (Ctrl+R)";
            this.visualTipProvider1.SetVisualTip(this.bttnVersions, visualTip35);
            this.bttnVersions.Click += new System.EventHandler(this.bttnVersions_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // bttnDeactivate
            // 
            this.bttnDeactivate.AutoToolTip = false;
            this.bttnDeactivate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnDeactivate.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Deactivate_16;
            this.bttnDeactivate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnDeactivate.Name = "bttnDeactivate";
            this.bttnDeactivate.Size = new System.Drawing.Size(82, 22);
            this.bttnDeactivate.Text = "Deactivate";
            visualTip36.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Deactivate_16;
            visualTip36.Text = "Deactivate this product so that it will not be shown in other screens such as Sal" +
                "es Order.  Deactivated products can be reactivated again in the future.";
            visualTip36.Title = "Deactivate/Reactivate Product  (Ctrl+T)";
            this.visualTipProvider1.SetVisualTip(this.bttnDeactivate, visualTip36);
            this.bttnDeactivate.Click += new System.EventHandler(this.bttnDeactivate_Click);
            // 
            // bttnClose
            // 
            this.bttnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bttnClose.AutoToolTip = false;
            this.bttnClose.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
            this.bttnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnClose.Name = "bttnClose";
            this.bttnClose.Size = new System.Drawing.Size(56, 22);
            this.bttnClose.Text = "Close";
            visualTip37.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
            visualTip37.Text = "Close this Product and switch back to the listing.";
            visualTip37.Title = "Close Product";
            this.visualTipProvider1.SetVisualTip(this.bttnClose, visualTip37);
            this.bttnClose.Click += new System.EventHandler(this.bttnClose_Click);
            // 
            // bttnAttachment
            // 
            this.bttnAttachment.AutoToolTip = false;
            this.bttnAttachment.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnAttachment.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Attachment_16;
            this.bttnAttachment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnAttachment.Name = "bttnAttachment";
            this.bttnAttachment.Size = new System.Drawing.Size(90, 22);
            this.bttnAttachment.Text = "Attachment";
            visualTip38.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Attachment_16;
            visualTip38.Text = "Add attachment files to this Sales Order.";
            visualTip38.Title = "Add Attachments  (Ctrl+T)";
            this.visualTipProvider1.SetVisualTip(this.bttnAttachment, visualTip38);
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
            this.duplicateToolStripMenuItem,
            this.versionsToolStripMenuItem,
            this.addAttachmentToolStripMenuItem});
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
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
            this.addAttachmentToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.addAttachmentToolStripMenuItem.Name = "addAttachmentToolStripMenuItem";
            this.addAttachmentToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.addAttachmentToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.addAttachmentToolStripMenuItem.Text = "Add Attachment";
            this.addAttachmentToolStripMenuItem.Click += new System.EventHandler(this.addAttachmentToolStripMenuItem_Click);
            // 
            // ctrlQuantity5
            // 
            this.ctrlQuantity5.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity5.ConvertEnterToTab = true;
            this.ctrlQuantity5.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity5.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "LengthUomDisplay", true));
            this.ctrlQuantity5.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "CaseLength", true));
            this.ctrlQuantity5.EditingCellValueChanged = true;
            this.ctrlQuantity5.Location = new System.Drawing.Point(132, 259);
            this.ctrlQuantity5.Name = "ctrlQuantity5";
            this.ctrlQuantity5.Size = new System.Drawing.Size(162, 20);
            this.ctrlQuantity5.TabIndex = 6;
            this.ctrlQuantity5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity5.Uom = null;
            this.ctrlQuantity5.Value = null;
            // 
            // comboBox9
            // 
            this.comboBox9.BackColor = System.Drawing.SystemColors.Control;
            this.comboBox9.BorderColor = System.Drawing.Color.LightGray;
            this.comboBox9.ConvertEnterToTabForDialogs = false;
            this.comboBox9.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.productBindingSource, "ItemType", true));
            this.comboBox9.DataSource = this.enumItemTypeBindingSource;
            this.comboBox9.DisplayMember = "DisplayText";
            this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBox9.Enabled = false;
            this.comboBox9.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBox9.FormattingEnabled = true;
            this.comboBox9.Location = new System.Drawing.Point(107, 87);
            this.comboBox9.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.comboBox9.Name = "comboBox9";
            this.comboBox9.Size = new System.Drawing.Size(187, 21);
            this.comboBox9.TabIndex = 2;
            this.comboBox9.ValueMember = "Value";
            // 
            // enumItemTypeBindingSource
            // 
            this.enumItemTypeBindingSource.DataSource = typeof(EnumItemType);
            // 
            // ctrlCustom3
            // 
            this.ctrlCustom3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom3.ConvertEnterToTab = true;
            this.ctrlCustom3.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom3", true));
            this.ctrlCustom3.Location = new System.Drawing.Point(503, 434);
            this.ctrlCustom3.Name = "ctrlCustom3";
            this.ctrlCustom3.Size = new System.Drawing.Size(108, 20);
            this.ctrlCustom3.TabIndex = 22;
            // 
            // customFieldsBindingSource
            // 
            this.customFieldsBindingSource.DataSource = typeof(CustomFields);
            // 
            // ctrlCustom2
            // 
            this.ctrlCustom2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom2.ConvertEnterToTab = true;
            this.ctrlCustom2.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom2", true));
            this.ctrlCustom2.Location = new System.Drawing.Point(503, 409);
            this.ctrlCustom2.Name = "ctrlCustom2";
            this.ctrlCustom2.Size = new System.Drawing.Size(108, 20);
            this.ctrlCustom2.TabIndex = 21;
            // 
            // ctrlCustom1
            // 
            this.ctrlCustom1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom1.ConvertEnterToTab = true;
            this.ctrlCustom1.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom1", true));
            this.ctrlCustom1.Location = new System.Drawing.Point(503, 384);
            this.ctrlCustom1.Name = "ctrlCustom1";
            this.ctrlCustom1.Size = new System.Drawing.Size(108, 20);
            this.ctrlCustom1.TabIndex = 20;
            // 
            // textBox20
            // 
            this.textBox20.AcceptsReturn = true;
            this.textBox20.BorderColor = System.Drawing.Color.LightGray;
            this.textBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox20.ConvertEnterToTab = true;
            this.textBox20.ConvertEnterToTabForDialogs = false;
            this.textBox20.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Remarks", true));
            this.textBox20.Location = new System.Drawing.Point(82, 384);
            this.textBox20.Multiline = true;
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(323, 122);
            this.textBox20.TabIndex = 19;
            // 
            // ctrlPreferredVendor
            // 
            this.ctrlPreferredVendor.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ctrlPreferredVendor.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctrlPreferredVendor.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlPreferredVendor.ConvertEnterToTabForDialogs = false;
            this.ctrlPreferredVendor.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.productBindingSource, "LastVendorId", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ctrlPreferredVendor.DisplayAllForNull = false;
            this.ctrlPreferredVendor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlPreferredVendor.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.Vendor;
            this.ctrlPreferredVendor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlPreferredVendor.FormattingEnabled = true;
            this.ctrlPreferredVendor.HasAddNew = true;
            this.ctrlPreferredVendor.Location = new System.Drawing.Point(457, 251);
            this.ctrlPreferredVendor.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ctrlPreferredVendor.Name = "ctrlPreferredVendor";
            this.ctrlPreferredVendor.Nullable = true;
            this.ctrlPreferredVendor.Size = new System.Drawing.Size(155, 21);
            this.ctrlPreferredVendor.TabIndex = 16;
            this.ctrlPreferredVendor.SelectedIndexChanged += new System.EventHandler(this.ctrlPreferredVendor_SelectedIndexChanged);
            // 
            // categoryCacheListBindingSource
            // 
            this.categoryCacheListBindingSource.DataSource = typeof(CategoryCacheList);
            // 
            // ctrlItemTaxCode
            // 
            this.ctrlItemTaxCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ctrlItemTaxCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctrlItemTaxCode.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlItemTaxCode.ConvertEnterToTabForDialogs = false;
            this.ctrlItemTaxCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.productBindingSource, "ItemTaxCodeId", true));
            this.ctrlItemTaxCode.DisplayAllForNull = false;
            this.ctrlItemTaxCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlItemTaxCode.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.ItemTaxCode;
            this.ctrlItemTaxCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlItemTaxCode.FormattingEnabled = true;
            this.ctrlItemTaxCode.HasAddNew = true;
            this.ctrlItemTaxCode.Location = new System.Drawing.Point(107, 251);
            this.ctrlItemTaxCode.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ctrlItemTaxCode.Name = "ctrlItemTaxCode";
            this.ctrlItemTaxCode.Nullable = false;
            this.ctrlItemTaxCode.Size = new System.Drawing.Size(96, 21);
            this.ctrlItemTaxCode.TabIndex = 13;
            // 
            // textBox2
            // 
            this.textBox2.BorderColor = System.Drawing.Color.LightGray;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.ConvertEnterToTab = true;
            this.textBox2.ConvertEnterToTabForDialogs = false;
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Name", true));
            this.textBox2.Location = new System.Drawing.Point(107, 37);
            this.textBox2.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(187, 20);
            this.textBox2.TabIndex = 0;
            // 
            // textBox1
            // 
            this.textBox1.BorderColor = System.Drawing.Color.LightGray;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.ConvertEnterToTab = true;
            this.textBox1.ConvertEnterToTabForDialogs = false;
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Description", true));
            this.textBox1.Location = new System.Drawing.Point(107, 62);
            this.textBox1.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(187, 20);
            this.textBox1.TabIndex = 1;
            // 
            // ctrlBarcode
            // 
            this.ctrlBarcode.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlBarcode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlBarcode.ConvertEnterToTab = true;
            this.ctrlBarcode.ConvertEnterToTabForDialogs = false;
            this.ctrlBarcode.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "BarCode", true));
            this.ctrlBarcode.Location = new System.Drawing.Point(107, 165);
            this.ctrlBarcode.Margin = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.ctrlBarcode.Name = "ctrlBarcode";
            this.ctrlBarcode.Size = new System.Drawing.Size(187, 20);
            this.ctrlBarcode.TabIndex = 5;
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
            this.ctrlToptoolbarSplitPanel.Panel2.Controls.Add(this.ctrlTab);
            this.ctrlToptoolbarSplitPanel.Size = new System.Drawing.Size(638, 593);
            this.ctrlToptoolbarSplitPanel.SplitterDistance = 23;
            this.ctrlToptoolbarSplitPanel.SplitterWidth = 1;
            this.ctrlToptoolbarSplitPanel.TabIndex = 1;
            // 
            // ctrlTab
            // 
            this.ctrlTab.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlTab.Controls.Add(this.tabPage1);
            this.ctrlTab.Controls.Add(this.tabPage4);
            this.ctrlTab.Controls.Add(this.tabPage3);
            this.ctrlTab.Controls.Add(this.tabPage2);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.DontSlantMiddle = false;
            this.ctrlTab.ItemSize = new System.Drawing.Size(158, 26);
            this.ctrlTab.Location = new System.Drawing.Point(0, 0);
            this.ctrlTab.myBackColor = System.Drawing.Color.Transparent;
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(638, 569);
            this.ctrlTab.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.ctrlTab.TabFont = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlTab.TabIndex = 0;
            this.ctrlTab.TabSlant = 2;
            this.ctrlTab.TabStop = false;
            this.ctrlTab.TabTextColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlTab.TabTextHAlignment = System.Drawing.StringAlignment.Near;
            this.ctrlTab.TabTextVAlignment = System.Drawing.StringAlignment.Center;
            this.ctrlTab.TagPageSelectedColor = System.Drawing.Color.White;
            this.ctrlTab.TagPageUnselectedColor = System.Drawing.Color.LightGray;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.ctrlCustomPanel1);
            this.tabPage1.ImageKey = "db.ico";
            this.tabPage1.Location = new System.Drawing.Point(4, 30);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(630, 535);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Product Info            ";
            // 
            // ctrlCustomPanel1
            // 
            this.ctrlCustomPanel1.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel1.BorderColor = System.Drawing.Color.Black;
            this.ctrlCustomPanel1.Controls.Add(this.ctrlAddCustomFields);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCustom5);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLblCustom5);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCustom4);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLblCustom4);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLocation);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLastPurchasePrice);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLblLastPurchasePrice);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCurrency2);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCategory1);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlPrices1);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlSublocation);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlUnits);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlQuantity2);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlQuantity1);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCost);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlBarcode);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlPurchasable);
            this.ctrlCustomPanel1.Controls.Add(this.label42);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlSellable);
            this.ctrlCustomPanel1.Controls.Add(this.label16);
            this.ctrlCustomPanel1.Controls.Add(this.label9);
            this.ctrlCustomPanel1.Controls.Add(this.label10);
            this.ctrlCustomPanel1.Controls.Add(this.lblSublocation);
            this.ctrlCustomPanel1.Controls.Add(this.label25);
            this.ctrlCustomPanel1.Controls.Add(this.label40);
            this.ctrlCustomPanel1.Controls.Add(this.comboBox9);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCustom3);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLblCustom3);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCustom2);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLblCustom2);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlCustom1);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLblCustom1);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLineWithText7);
            this.ctrlCustomPanel1.Controls.Add(this.textBox20);
            this.ctrlCustomPanel1.Controls.Add(this.label41);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLblCost);
            this.ctrlCustomPanel1.Controls.Add(this.textBox3);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlPreferredVendor);
            this.ctrlCustomPanel1.Controls.Add(this.label35);
            this.ctrlCustomPanel1.Controls.Add(this.label34);
            this.ctrlCustomPanel1.Controls.Add(this.label33);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLineWithText3);
            this.ctrlCustomPanel1.Controls.Add(this.label11);
            this.ctrlCustomPanel1.Controls.Add(this.lblUnits);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLineWithText6);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLineWithText5);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlLineWithText2);
            this.ctrlCustomPanel1.Controls.Add(this.ctrlItemTaxCode);
            this.ctrlCustomPanel1.Controls.Add(this.label14);
            this.ctrlCustomPanel1.Controls.Add(this.lblBarcode);
            this.ctrlCustomPanel1.Controls.Add(this.textBox2);
            this.ctrlCustomPanel1.Controls.Add(this.label3);
            this.ctrlCustomPanel1.Controls.Add(this.textBox1);
            this.ctrlCustomPanel1.Controls.Add(this.label2);
            this.ctrlCustomPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel1.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel1.Name = "ctrlCustomPanel1";
            this.ctrlCustomPanel1.Size = new System.Drawing.Size(630, 535);
            this.ctrlCustomPanel1.StickyParent = null;
            this.ctrlCustomPanel1.TabIndex = 0;
            // 
            // ctrlAddCustomFields
            // 
            this.ctrlAddCustomFields.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlAddCustomFields.AutoSize = true;
            this.ctrlAddCustomFields.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlAddCustomFields.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlAddCustomFields.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlAddCustomFields.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlAddCustomFields.Location = new System.Drawing.Point(528, 514);
            this.ctrlAddCustomFields.Name = "ctrlAddCustomFields";
            this.ctrlAddCustomFields.Size = new System.Drawing.Size(84, 12);
            this.ctrlAddCustomFields.TabIndex = 25;
            this.ctrlAddCustomFields.TabStop = true;
            this.ctrlAddCustomFields.Text = "Add Custom Fields";
            this.ctrlAddCustomFields.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlAddCustomFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlAddCustomFields_LinkClicked);
            // 
            // ctrlCustom5
            // 
            this.ctrlCustom5.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom5.ConvertEnterToTab = true;
            this.ctrlCustom5.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom5", true));
            this.ctrlCustom5.Location = new System.Drawing.Point(504, 486);
            this.ctrlCustom5.Name = "ctrlCustom5";
            this.ctrlCustom5.Size = new System.Drawing.Size(108, 20);
            this.ctrlCustom5.TabIndex = 24;
            // 
            // ctrlLblCustom5
            // 
            this.ctrlLblCustom5.AutoEllipsis = true;
            this.ctrlLblCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName5", true));
            this.ctrlLblCustom5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom5.Location = new System.Drawing.Point(416, 486);
            this.ctrlLblCustom5.Name = "ctrlLblCustom5";
            this.ctrlLblCustom5.Size = new System.Drawing.Size(85, 17);
            this.ctrlLblCustom5.TabIndex = 277;
            this.ctrlLblCustom5.Text = "12345678901234567890";
            // 
            // ctrlCustom4
            // 
            this.ctrlCustom4.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom4.ConvertEnterToTab = true;
            this.ctrlCustom4.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom4", true));
            this.ctrlCustom4.Location = new System.Drawing.Point(503, 460);
            this.ctrlCustom4.Name = "ctrlCustom4";
            this.ctrlCustom4.Size = new System.Drawing.Size(108, 20);
            this.ctrlCustom4.TabIndex = 23;
            // 
            // ctrlLblCustom4
            // 
            this.ctrlLblCustom4.AutoEllipsis = true;
            this.ctrlLblCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName4", true));
            this.ctrlLblCustom4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom4.Location = new System.Drawing.Point(415, 460);
            this.ctrlLblCustom4.Name = "ctrlLblCustom4";
            this.ctrlLblCustom4.Size = new System.Drawing.Size(85, 17);
            this.ctrlLblCustom4.TabIndex = 275;
            this.ctrlLblCustom4.Text = "12345678901234567890";
            // 
            // ctrlLocation
            // 
            this.ctrlLocation.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "DefaultLocationId", true));
            this.ctrlLocation.EditingControlDataGridView = null;
            this.ctrlLocation.EditingControlFormattedValue = "";
            this.ctrlLocation.EditingControlRowIndex = 0;
            this.ctrlLocation.EditingControlValueChanged = true;
            this.ctrlLocation.HorizontalOffset = -1;
            this.ctrlLocation.ItemSource = Renrenex.Rapid.Base.CtrlDropdownHostLocation.RelatedItemSource.DataBindingsBindingSource;
            this.ctrlLocation.ItemSourceProperty = "Id";
            this.ctrlLocation.Location = new System.Drawing.Point(459, 136);
            this.ctrlLocation.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ctrlLocation.Name = "ctrlLocation";
            this.ctrlLocation.NullValue = null;
            this.ctrlLocation.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ctrlLocation.ShowDropdownOnEntry = false;
            this.ctrlLocation.Size = new System.Drawing.Size(153, 21);
            this.ctrlLocation.TabIndex = 10;
            this.ctrlLocation.Value = "";
            this.ctrlLocation.VerticalOffset = 0;
            // 
            // ctrlLastPurchasePrice
            // 
            this.ctrlLastPurchasePrice.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlLastPurchasePrice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlLastPurchasePrice.ConvertEnterToTab = true;
            this.ctrlLastPurchasePrice.ConvertEnterToTabForDialogs = false;
            this.ctrlLastPurchasePrice.DataBindings.Add(new System.Windows.Forms.Binding("NullableValue", this.productBindingSource, "LastPurchasePrice", true));
            this.ctrlLastPurchasePrice.EditingCellValueChanged = true;
            this.ctrlLastPurchasePrice.Enabled = false;
            this.ctrlLastPurchasePrice.Location = new System.Drawing.Point(459, 62);
            this.ctrlLastPurchasePrice.Name = "ctrlLastPurchasePrice";
            this.ctrlLastPurchasePrice.Nullable = true;
            this.ctrlLastPurchasePrice.ReadOnly = true;
            this.ctrlLastPurchasePrice.Size = new System.Drawing.Size(153, 20);
            this.ctrlLastPurchasePrice.TabIndex = 7;
            this.ctrlLastPurchasePrice.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlLastPurchasePrice.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            // 
            // ctrlLblLastPurchasePrice
            // 
            this.ctrlLblLastPurchasePrice.AutoSize = true;
            this.ctrlLblLastPurchasePrice.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblLastPurchasePrice.Location = new System.Drawing.Point(334, 66);
            this.ctrlLblLastPurchasePrice.Name = "ctrlLblLastPurchasePrice";
            this.ctrlLblLastPurchasePrice.Size = new System.Drawing.Size(102, 13);
            this.ctrlLblLastPurchasePrice.TabIndex = 272;
            this.ctrlLblLastPurchasePrice.Text = "Last Purchase Price";
            visualTip39.Text = "This is the unit price for this product on the last Purchase Order we made to buy" +
                " this product.";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblLastPurchasePrice, visualTip39);
            // 
            // ctrlCategory1
            // 
            this.ctrlCategory1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCategory1.ChoosingForProduct = true;
            this.ctrlCategory1.ConvertEnterToTabForDialogs = false;
            this.ctrlCategory1.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.productBindingSource, "CategoryId", true));
            this.ctrlCategory1.DisplayAllForNull = false;
            this.ctrlCategory1.DisplayMember = "Name";
            this.ctrlCategory1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlCategory1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCategory1.FormattingEnabled = true;
            this.ctrlCategory1.HasAddNew = true;
            this.ctrlCategory1.Location = new System.Drawing.Point(107, 113);
            this.ctrlCategory1.Name = "ctrlCategory1";
            this.ctrlCategory1.Nullable = false;
            this.ctrlCategory1.Size = new System.Drawing.Size(187, 21);
            this.ctrlCategory1.TabIndex = 3;
            this.ctrlCategory1.ValueMember = "CategoryId";
            // 
            // ctrlPrices1
            // 
            this.ctrlPrices1.AutoScroll = true;
            this.ctrlPrices1.BackColor = System.Drawing.Color.Transparent;
            this.ctrlPrices1.CustomActive = true;
            this.ctrlPrices1.CustomReadOnly = false;
            this.ctrlPrices1.DataBindings.Add(new System.Windows.Forms.Binding("ProductCost", this.productBindingSource, "Cost", true));
            this.ctrlPrices1.IncludeInactive = false;
            this.ctrlPrices1.Location = new System.Drawing.Point(15, 279);
            this.ctrlPrices1.Name = "ctrlPrices1";
            this.ctrlPrices1.PriceLabelWidth = 90;
            this.ctrlPrices1.ProductCost = null;
            this.ctrlPrices1.ProductPriceList = null;
            this.ctrlPrices1.Size = new System.Drawing.Size(279, 73);
            this.ctrlPrices1.TabIndex = 14;
            // 
            // ctrlSublocation
            // 
            this.ctrlSublocation.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlSublocation.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "DefaultSublocation", true));
            this.ctrlSublocation.EditingControlDataGridView = null;
            this.ctrlSublocation.EditingControlFormattedValue = "";
            this.ctrlSublocation.EditingControlRowIndex = 0;
            this.ctrlSublocation.EditingControlValueChanged = false;
            this.ctrlSublocation.HorizontalOffset = -1;
            this.ctrlSublocation.ItemSource = Renrenex.Rapid.Base.CtrlDropdownHostSublocation.RelatedItemSource.DataBindingsBindingSource;
            this.ctrlSublocation.ItemSourceProperty = "Id";
            this.ctrlSublocation.Location = new System.Drawing.Point(459, 163);
            this.ctrlSublocation.LocationSourceProperty = "DefaultLocationId";
            this.ctrlSublocation.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ctrlSublocation.Name = "ctrlSublocation";
            this.ctrlSublocation.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ctrlSublocation.ShowDropdownOnEntry = false;
            this.ctrlSublocation.Size = new System.Drawing.Size(153, 21);
            this.ctrlSublocation.TabIndex = 11;
            this.ctrlSublocation.Value = null;
            this.ctrlSublocation.VerticalOffset = 0;
            // 
            // ctrlUnits
            // 
            this.ctrlUnits.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlUnits.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlUnits.ConvertEnterToTab = true;
            this.ctrlUnits.ConvertEnterToTabForDialogs = false;
            this.ctrlUnits.Coordinator = null;
            this.ctrlUnits.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Uom", true));
            this.ctrlUnits.Location = new System.Drawing.Point(107, 139);
            this.ctrlUnits.Mode = Renrenex.Rapid.Base.CaseConversionModes.FirstWord;
            this.ctrlUnits.Name = "ctrlUnits";
            this.ctrlUnits.Size = new System.Drawing.Size(187, 20);
            this.ctrlUnits.TabIndex = 4;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label42.Location = new System.Drawing.Point(333, 228);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(91, 13);
            this.label42.TabIndex = 262;
            this.label42.Text = "I buy this product.";
            visualTip40.Text = "Check this box if you buy this product from a vendor.";
            this.visualTipProvider1.SetVisualTip(this.label42, visualTip40);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label16.Location = new System.Drawing.Point(15, 228);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(89, 13);
            this.label16.TabIndex = 260;
            this.label16.Text = "I sell this product.";
            visualTip41.Text = "Check this box if you sell this product to your customers.";
            this.visualTipProvider1.SetVisualTip(this.label16, visualTip41);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label9.Location = new System.Drawing.Point(335, 91);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(72, 13);
            this.label9.TabIndex = 254;
            this.label9.Text = "Reorder Point";
            visualTip42.Text = "This is the minimum number of units which will trigger the need for a reorder.";
            this.visualTipProvider1.SetVisualTip(this.label9, visualTip42);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label10.Location = new System.Drawing.Point(335, 116);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(87, 13);
            this.label10.TabIndex = 255;
            this.label10.Text = "Reorder Quantity";
            visualTip43.Text = "This is the default number of units of the product which will be reordered when t" +
                "he quantity falls below the Reorder Point.";
            this.visualTipProvider1.SetVisualTip(this.label10, visualTip43);
            // 
            // lblSublocation
            // 
            this.lblSublocation.AutoSize = true;
            this.lblSublocation.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblSublocation.Location = new System.Drawing.Point(335, 167);
            this.lblSublocation.Name = "lblSublocation";
            this.lblSublocation.Size = new System.Drawing.Size(100, 13);
            this.lblSublocation.TabIndex = 257;
            this.lblSublocation.Text = "Default Sublocation";
            visualTip44.Text = "This is the default sublocation where you want to store this product.";
            this.visualTipProvider1.SetVisualTip(this.lblSublocation, visualTip44);
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label25.Location = new System.Drawing.Point(335, 141);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(85, 13);
            this.label25.TabIndex = 256;
            this.label25.Text = "Default Location";
            visualTip45.Text = "This is the default primary location where you want to store this product.";
            this.visualTipProvider1.SetVisualTip(this.label25, visualTip45);
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label40.Location = new System.Drawing.Point(15, 91);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(31, 13);
            this.label40.TabIndex = 251;
            this.label40.Text = "Type";
            visualTip46.Text = "This product\'s type is Stocked Product, so inFlow will keep track of your invento" +
                "ry for this product.";
            this.visualTipProvider1.SetVisualTip(this.label40, visualTip46);
            // 
            // ctrlLblCustom3
            // 
            this.ctrlLblCustom3.AutoEllipsis = true;
            this.ctrlLblCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName3", true));
            this.ctrlLblCustom3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom3.Location = new System.Drawing.Point(415, 434);
            this.ctrlLblCustom3.Name = "ctrlLblCustom3";
            this.ctrlLblCustom3.Size = new System.Drawing.Size(85, 17);
            this.ctrlLblCustom3.TabIndex = 243;
            this.ctrlLblCustom3.Text = "12345678901234567890";
            // 
            // ctrlLblCustom2
            // 
            this.ctrlLblCustom2.AutoEllipsis = true;
            this.ctrlLblCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName2", true));
            this.ctrlLblCustom2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom2.Location = new System.Drawing.Point(415, 409);
            this.ctrlLblCustom2.Name = "ctrlLblCustom2";
            this.ctrlLblCustom2.Size = new System.Drawing.Size(85, 17);
            this.ctrlLblCustom2.TabIndex = 241;
            this.ctrlLblCustom2.Text = "12345678901234567890";
            // 
            // ctrlLblCustom1
            // 
            this.ctrlLblCustom1.AutoEllipsis = true;
            this.ctrlLblCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName1", true));
            this.ctrlLblCustom1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom1.Location = new System.Drawing.Point(415, 384);
            this.ctrlLblCustom1.Name = "ctrlLblCustom1";
            this.ctrlLblCustom1.Size = new System.Drawing.Size(85, 17);
            this.ctrlLblCustom1.TabIndex = 239;
            this.ctrlLblCustom1.Text = "12345678901234567890";
            // 
            // ctrlLineWithText7
            // 
            this.ctrlLineWithText7.Caption = "Misc.";
            this.ctrlLineWithText7.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlLineWithText7.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlLineWithText7.Location = new System.Drawing.Point(15, 358);
            this.ctrlLineWithText7.Name = "ctrlLineWithText7";
            this.ctrlLineWithText7.Size = new System.Drawing.Size(596, 17);
            this.ctrlLineWithText7.TabIndex = 235;
            this.ctrlLineWithText7.TabStop = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label41.Location = new System.Drawing.Point(16, 439);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(49, 13);
            this.label41.TabIndex = 234;
            this.label41.Text = "Remarks";
            visualTip47.Text = "Write any misc comments within this box related to the product.";
            this.visualTipProvider1.SetVisualTip(this.label41, visualTip47);
            // 
            // ctrlLblCost
            // 
            this.ctrlLblCost.AutoSize = true;
            this.ctrlLblCost.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCost.Location = new System.Drawing.Point(335, 41);
            this.ctrlLblCost.Name = "ctrlLblCost";
            this.ctrlLblCost.Size = new System.Drawing.Size(28, 13);
            this.ctrlLblCost.TabIndex = 228;
            this.ctrlLblCost.Text = "Cost";
            visualTip48.Text = "This is our cost per unit of this product.";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCost, visualTip48);
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label35.Location = new System.Drawing.Point(345, 306);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(79, 13);
            this.label35.TabIndex = 223;
            this.label35.Text = "Purchase Price";
            visualTip49.Text = "This is the current unit price of this product charged by the above vendor.";
            this.visualTipProvider1.SetVisualTip(this.label35, visualTip49);
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label34.Location = new System.Drawing.Point(345, 281);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(109, 13);
            this.label34.TabIndex = 222;
            this.label34.Text = "Vendor Product Code";
            visualTip50.Text = "This is the product code provided by the above vendor.";
            this.visualTipProvider1.SetVisualTip(this.label34, visualTip50);
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label33.Location = new System.Drawing.Point(332, 255);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(87, 13);
            this.label33.TabIndex = 221;
            this.label33.Text = "Preferred Vendor";
            visualTip51.Text = "This is the default vendor from whom you purchase this product.";
            this.visualTipProvider1.SetVisualTip(this.label33, visualTip51);
            // 
            // ctrlLineWithText3
            // 
            this.ctrlLineWithText3.Caption = "Purchase Info";
            this.ctrlLineWithText3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlLineWithText3.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlLineWithText3.Location = new System.Drawing.Point(333, 204);
            this.ctrlLineWithText3.Name = "ctrlLineWithText3";
            this.ctrlLineWithText3.Size = new System.Drawing.Size(279, 17);
            this.ctrlLineWithText3.TabIndex = 125;
            this.ctrlLineWithText3.TabStop = false;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label11.Location = new System.Drawing.Point(15, 117);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(49, 13);
            this.label11.TabIndex = 121;
            this.label11.Text = "Category";
            visualTip52.Text = "This is the category in which this product has been classified.";
            this.visualTipProvider1.SetVisualTip(this.label11, visualTip52);
            // 
            // lblUnits
            // 
            this.lblUnits.AutoSize = true;
            this.lblUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblUnits.Location = new System.Drawing.Point(15, 143);
            this.lblUnits.Name = "lblUnits";
            this.lblUnits.Size = new System.Drawing.Size(31, 13);
            this.lblUnits.TabIndex = 16;
            this.lblUnits.Text = "Units";
            visualTip53.Text = "This is an optional unit of measure for this product (e.g. cases).";
            this.visualTipProvider1.SetVisualTip(this.lblUnits, visualTip53);
            // 
            // ctrlLineWithText6
            // 
            this.ctrlLineWithText6.Caption = "Basic";
            this.ctrlLineWithText6.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlLineWithText6.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlLineWithText6.Location = new System.Drawing.Point(15, 15);
            this.ctrlLineWithText6.Name = "ctrlLineWithText6";
            this.ctrlLineWithText6.Size = new System.Drawing.Size(279, 17);
            this.ctrlLineWithText6.TabIndex = 96;
            this.ctrlLineWithText6.TabStop = false;
            // 
            // ctrlLineWithText5
            // 
            this.ctrlLineWithText5.Caption = "Reordering";
            this.ctrlLineWithText5.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlLineWithText5.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlLineWithText5.Location = new System.Drawing.Point(333, 15);
            this.ctrlLineWithText5.Name = "ctrlLineWithText5";
            this.ctrlLineWithText5.Size = new System.Drawing.Size(279, 17);
            this.ctrlLineWithText5.TabIndex = 92;
            this.ctrlLineWithText5.TabStop = false;
            // 
            // ctrlLineWithText2
            // 
            this.ctrlLineWithText2.Caption = "Sales Info";
            this.ctrlLineWithText2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlLineWithText2.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlLineWithText2.Location = new System.Drawing.Point(15, 204);
            this.ctrlLineWithText2.Name = "ctrlLineWithText2";
            this.ctrlLineWithText2.Size = new System.Drawing.Size(279, 17);
            this.ctrlLineWithText2.TabIndex = 77;
            this.ctrlLineWithText2.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label14.Location = new System.Drawing.Point(15, 255);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(53, 13);
            this.label14.TabIndex = 62;
            this.label14.Text = "Tax Code";
            visualTip54.Text = "This is the tax code which determines how the product is usually taxed.";
            this.visualTipProvider1.SetVisualTip(this.label14, visualTip54);
            // 
            // lblBarcode
            // 
            this.lblBarcode.AutoSize = true;
            this.lblBarcode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblBarcode.Location = new System.Drawing.Point(15, 169);
            this.lblBarcode.Name = "lblBarcode";
            this.lblBarcode.Size = new System.Drawing.Size(47, 13);
            this.lblBarcode.TabIndex = 23;
            this.lblBarcode.Text = "Barcode";
            visualTip55.Text = "This is the barcode of the product.";
            this.visualTipProvider1.SetVisualTip(this.lblBarcode, visualTip55);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label3.Location = new System.Drawing.Point(15, 66);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 13);
            this.label3.TabIndex = 5;
            this.label3.Text = "Description";
            visualTip56.Text = "Write a brief description of the product here.";
            this.visualTipProvider1.SetVisualTip(this.label3, visualTip56);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label2.Location = new System.Drawing.Point(15, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "Item Name/Code";
            visualTip57.Text = "This is the name or code of the product.";
            this.visualTipProvider1.SetVisualTip(this.label2, visualTip57);
            // 
            // tabPage4
            // 
            this.tabPage4.AutoScroll = true;
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.ctrlCustom10);
            this.tabPage4.Controls.Add(this.ctrlLblCustom10);
            this.tabPage4.Controls.Add(this.ctrlCustom9);
            this.tabPage4.Controls.Add(this.ctrlLblCustom9);
            this.tabPage4.Controls.Add(this.ctrlCustom8);
            this.tabPage4.Controls.Add(this.ctrlLblCustom8);
            this.tabPage4.Controls.Add(this.ctrlCustom7);
            this.tabPage4.Controls.Add(this.ctrlLblCustom7);
            this.tabPage4.Controls.Add(this.ctrlCustom6);
            this.tabPage4.Controls.Add(this.ctrlLblCustom6);
            this.tabPage4.Controls.Add(this.ctrlCustomInfoHeader);
            this.tabPage4.Controls.Add(this.ctrlDropdownHostDate2);
            this.tabPage4.Controls.Add(this.ctrlDropdownHostDate1);
            this.tabPage4.Controls.Add(this.label1);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.ctrlLineWithText10);
            this.tabPage4.Controls.Add(this.ctrlClearPictureButton);
            this.tabPage4.Controls.Add(this.ctrlQuantity13);
            this.tabPage4.Controls.Add(this.ctrlQuantity14);
            this.tabPage4.Controls.Add(this.ctrlQuantity15);
            this.tabPage4.Controls.Add(this.ctrlQuantity16);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.label21);
            this.tabPage4.Controls.Add(this.label22);
            this.tabPage4.Controls.Add(this.ctrlLineWithText9);
            this.tabPage4.Controls.Add(this.ctrlLineWithText8);
            this.tabPage4.Controls.Add(this.ctrlUploadFileBttn1);
            this.tabPage4.Controls.Add(this.ctrlQuantity8);
            this.tabPage4.Controls.Add(this.ctrlQuantity7);
            this.tabPage4.Controls.Add(this.ctrlQuantity6);
            this.tabPage4.Controls.Add(this.ctrlQuantity5);
            this.tabPage4.Controls.Add(this.ctrlQuantity4);
            this.tabPage4.Controls.Add(this.ctrlQuantity3);
            this.tabPage4.Controls.Add(this.ctrlLineWithText4);
            this.tabPage4.Controls.Add(this.label18);
            this.tabPage4.Controls.Add(this.label17);
            this.tabPage4.Controls.Add(this.label15);
            this.tabPage4.Controls.Add(this.label12);
            this.tabPage4.Controls.Add(this.label7);
            this.tabPage4.Controls.Add(this.label6);
            this.tabPage4.Controls.Add(this.pictureBox5);
            this.tabPage4.Controls.Add(this.ctrlLineWithText1);
            this.tabPage4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.tabPage4.ImageKey = "010130_OrganizerH.png";
            this.tabPage4.Location = new System.Drawing.Point(4, 30);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage4.Size = new System.Drawing.Size(630, 535);
            this.tabPage4.TabIndex = 3;
            this.tabPage4.Text = "Extra Info               ";
            // 
            // ctrlCustom10
            // 
            this.ctrlCustom10.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom10.ConvertEnterToTab = true;
            this.ctrlCustom10.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom10", true));
            this.ctrlCustom10.Location = new System.Drawing.Point(132, 498);
            this.ctrlCustom10.Name = "ctrlCustom10";
            this.ctrlCustom10.Size = new System.Drawing.Size(162, 20);
            this.ctrlCustom10.TabIndex = 14;
            // 
            // ctrlLblCustom10
            // 
            this.ctrlLblCustom10.AutoEllipsis = true;
            this.ctrlLblCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName10", true));
            this.ctrlLblCustom10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom10.Location = new System.Drawing.Point(16, 498);
            this.ctrlLblCustom10.Name = "ctrlLblCustom10";
            this.ctrlLblCustom10.Size = new System.Drawing.Size(111, 20);
            this.ctrlLblCustom10.TabIndex = 287;
            this.ctrlLblCustom10.Text = "12345678901234567890";
            // 
            // ctrlCustom9
            // 
            this.ctrlCustom9.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom9.ConvertEnterToTab = true;
            this.ctrlCustom9.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom9", true));
            this.ctrlCustom9.Location = new System.Drawing.Point(132, 472);
            this.ctrlCustom9.Name = "ctrlCustom9";
            this.ctrlCustom9.Size = new System.Drawing.Size(162, 20);
            this.ctrlCustom9.TabIndex = 13;
            // 
            // ctrlLblCustom9
            // 
            this.ctrlLblCustom9.AutoEllipsis = true;
            this.ctrlLblCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName9", true));
            this.ctrlLblCustom9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom9.Location = new System.Drawing.Point(15, 472);
            this.ctrlLblCustom9.Name = "ctrlLblCustom9";
            this.ctrlLblCustom9.Size = new System.Drawing.Size(111, 20);
            this.ctrlLblCustom9.TabIndex = 286;
            this.ctrlLblCustom9.Text = "12345678901234567890";
            // 
            // ctrlCustom8
            // 
            this.ctrlCustom8.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom8.ConvertEnterToTab = true;
            this.ctrlCustom8.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom8", true));
            this.ctrlCustom8.Location = new System.Drawing.Point(132, 446);
            this.ctrlCustom8.Name = "ctrlCustom8";
            this.ctrlCustom8.Size = new System.Drawing.Size(162, 20);
            this.ctrlCustom8.TabIndex = 12;
            // 
            // ctrlLblCustom8
            // 
            this.ctrlLblCustom8.AutoEllipsis = true;
            this.ctrlLblCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName8", true));
            this.ctrlLblCustom8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom8.Location = new System.Drawing.Point(15, 446);
            this.ctrlLblCustom8.Name = "ctrlLblCustom8";
            this.ctrlLblCustom8.Size = new System.Drawing.Size(111, 20);
            this.ctrlLblCustom8.TabIndex = 285;
            this.ctrlLblCustom8.Text = "12345678901234567890";
            // 
            // ctrlCustom7
            // 
            this.ctrlCustom7.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom7.ConvertEnterToTab = true;
            this.ctrlCustom7.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom7", true));
            this.ctrlCustom7.Location = new System.Drawing.Point(132, 421);
            this.ctrlCustom7.Name = "ctrlCustom7";
            this.ctrlCustom7.Size = new System.Drawing.Size(162, 20);
            this.ctrlCustom7.TabIndex = 11;
            // 
            // ctrlLblCustom7
            // 
            this.ctrlLblCustom7.AutoEllipsis = true;
            this.ctrlLblCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName7", true));
            this.ctrlLblCustom7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom7.Location = new System.Drawing.Point(15, 421);
            this.ctrlLblCustom7.Name = "ctrlLblCustom7";
            this.ctrlLblCustom7.Size = new System.Drawing.Size(111, 20);
            this.ctrlLblCustom7.TabIndex = 284;
            this.ctrlLblCustom7.Text = "12345678901234567890";
            // 
            // ctrlCustom6
            // 
            this.ctrlCustom6.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom6.ConvertEnterToTab = true;
            this.ctrlCustom6.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "Custom6", true));
            this.ctrlCustom6.Location = new System.Drawing.Point(132, 396);
            this.ctrlCustom6.Name = "ctrlCustom6";
            this.ctrlCustom6.Size = new System.Drawing.Size(162, 20);
            this.ctrlCustom6.TabIndex = 10;
            // 
            // ctrlLblCustom6
            // 
            this.ctrlLblCustom6.AutoEllipsis = true;
            this.ctrlLblCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "ProductCustomName6", true));
            this.ctrlLblCustom6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom6.Location = new System.Drawing.Point(15, 396);
            this.ctrlLblCustom6.Name = "ctrlLblCustom6";
            this.ctrlLblCustom6.Size = new System.Drawing.Size(111, 20);
            this.ctrlLblCustom6.TabIndex = 283;
            this.ctrlLblCustom6.Text = "12345678901234567890";
            // 
            // ctrlCustomInfoHeader
            // 
            this.ctrlCustomInfoHeader.Caption = "Custom Info";
            this.ctrlCustomInfoHeader.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlCustomInfoHeader.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlCustomInfoHeader.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlCustomInfoHeader.Location = new System.Drawing.Point(15, 371);
            this.ctrlCustomInfoHeader.Name = "ctrlCustomInfoHeader";
            this.ctrlCustomInfoHeader.Size = new System.Drawing.Size(279, 17);
            this.ctrlCustomInfoHeader.TabIndex = 263;
            this.ctrlCustomInfoHeader.TabStop = false;
            // 
            // ctrlDropdownHostDate2
            // 
            this.ctrlDropdownHostDate2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlDropdownHostDate2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "DateUpdated", true));
            this.ctrlDropdownHostDate2.EditingControlDataGridView = null;
            this.ctrlDropdownHostDate2.EditingControlFormattedValue = null;
            this.ctrlDropdownHostDate2.EditingControlRowIndex = 0;
            this.ctrlDropdownHostDate2.EditingControlValueChanged = false;
            this.ctrlDropdownHostDate2.HorizontalOffset = -1;
            this.ctrlDropdownHostDate2.Location = new System.Drawing.Point(443, 309);
            this.ctrlDropdownHostDate2.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ctrlDropdownHostDate2.Name = "ctrlDropdownHostDate2";
            this.ctrlDropdownHostDate2.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ctrlDropdownHostDate2.ShowDropdownOnEntry = false;
            this.ctrlDropdownHostDate2.Size = new System.Drawing.Size(162, 20);
            this.ctrlDropdownHostDate2.TabIndex = 18;
            this.ctrlDropdownHostDate2.Value = null;
            this.ctrlDropdownHostDate2.VerticalOffset = 0;
            // 
            // ctrlDropdownHostDate1
            // 
            this.ctrlDropdownHostDate1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlDropdownHostDate1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.productBindingSource, "DateIntroduced", true));
            this.ctrlDropdownHostDate1.EditingControlDataGridView = null;
            this.ctrlDropdownHostDate1.EditingControlFormattedValue = null;
            this.ctrlDropdownHostDate1.EditingControlRowIndex = 0;
            this.ctrlDropdownHostDate1.EditingControlValueChanged = false;
            this.ctrlDropdownHostDate1.HorizontalOffset = -1;
            this.ctrlDropdownHostDate1.Location = new System.Drawing.Point(443, 284);
            this.ctrlDropdownHostDate1.Margin = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ctrlDropdownHostDate1.Name = "ctrlDropdownHostDate1";
            this.ctrlDropdownHostDate1.Padding = new System.Windows.Forms.Padding(1, 1, 1, 1);
            this.ctrlDropdownHostDate1.ShowDropdownOnEntry = false;
            this.ctrlDropdownHostDate1.Size = new System.Drawing.Size(162, 20);
            this.ctrlDropdownHostDate1.TabIndex = 17;
            this.ctrlDropdownHostDate1.Value = null;
            this.ctrlDropdownHostDate1.VerticalOffset = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(326, 313);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(71, 13);
            this.label1.TabIndex = 262;
            this.label1.Text = "Last Updated";
            visualTip58.Text = "The date when the product information were updated.";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip58);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label8.Location = new System.Drawing.Point(326, 288);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 13);
            this.label8.TabIndex = 261;
            this.label8.Text = "Date Introduced";
            visualTip59.Text = "The date when this product is first introduced to customers.";
            this.visualTipProvider1.SetVisualTip(this.label8, visualTip59);
            // 
            // ctrlLineWithText10
            // 
            this.ctrlLineWithText10.Caption = "Revision";
            this.ctrlLineWithText10.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlLineWithText10.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlLineWithText10.Location = new System.Drawing.Point(326, 259);
            this.ctrlLineWithText10.Name = "ctrlLineWithText10";
            this.ctrlLineWithText10.Size = new System.Drawing.Size(279, 17);
            this.ctrlLineWithText10.TabIndex = 260;
            this.ctrlLineWithText10.TabStop = false;
            // 
            // ctrlClearPictureButton
            // 
            this.ctrlClearPictureButton.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ctrlClearPictureButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.ctrlClearPictureButton.Location = new System.Drawing.Point(523, 223);
            this.ctrlClearPictureButton.Name = "ctrlClearPictureButton";
            this.ctrlClearPictureButton.Size = new System.Drawing.Size(75, 23);
            this.ctrlClearPictureButton.TabIndex = 16;
            this.ctrlClearPictureButton.Text = "&Clear ";
            this.ctrlClearPictureButton.UseVisualStyleBackColor = true;
            // 
            // ctrlQuantity13
            // 
            this.ctrlQuantity13.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity13.ConvertEnterToTab = true;
            this.ctrlQuantity13.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity13.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "WeightUomDisplay", true));
            this.ctrlQuantity13.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ProductWeight", true));
            this.ctrlQuantity13.EditingCellValueChanged = true;
            this.ctrlQuantity13.Location = new System.Drawing.Point(132, 113);
            this.ctrlQuantity13.Name = "ctrlQuantity13";
            this.ctrlQuantity13.Size = new System.Drawing.Size(162, 20);
            this.ctrlQuantity13.TabIndex = 3;
            this.ctrlQuantity13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity13.Uom = null;
            this.ctrlQuantity13.Value = null;
            // 
            // ctrlQuantity14
            // 
            this.ctrlQuantity14.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity14.ConvertEnterToTab = true;
            this.ctrlQuantity14.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity14.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "LengthUomDisplay", true));
            this.ctrlQuantity14.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ProductHeight", true));
            this.ctrlQuantity14.EditingCellValueChanged = true;
            this.ctrlQuantity14.Location = new System.Drawing.Point(132, 88);
            this.ctrlQuantity14.Name = "ctrlQuantity14";
            this.ctrlQuantity14.Size = new System.Drawing.Size(162, 20);
            this.ctrlQuantity14.TabIndex = 2;
            this.ctrlQuantity14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity14.Uom = null;
            this.ctrlQuantity14.Value = null;
            // 
            // ctrlQuantity15
            // 
            this.ctrlQuantity15.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity15.ConvertEnterToTab = true;
            this.ctrlQuantity15.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity15.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "LengthUomDisplay", true));
            this.ctrlQuantity15.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ProductWidth", true));
            this.ctrlQuantity15.EditingCellValueChanged = true;
            this.ctrlQuantity15.Location = new System.Drawing.Point(132, 63);
            this.ctrlQuantity15.Name = "ctrlQuantity15";
            this.ctrlQuantity15.Size = new System.Drawing.Size(162, 20);
            this.ctrlQuantity15.TabIndex = 1;
            this.ctrlQuantity15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity15.Uom = null;
            this.ctrlQuantity15.Value = null;
            // 
            // ctrlQuantity16
            // 
            this.ctrlQuantity16.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlQuantity16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlQuantity16.ConvertEnterToTab = true;
            this.ctrlQuantity16.ConvertEnterToTabForDialogs = false;
            this.ctrlQuantity16.DataBindings.Add(new System.Windows.Forms.Binding("Uom", this.companyPreferencesBindingSource, "LengthUomDisplay", true));
            this.ctrlQuantity16.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.productBindingSource, "ProductLength", true));
            this.ctrlQuantity16.EditingCellValueChanged = true;
            this.ctrlQuantity16.Location = new System.Drawing.Point(132, 38);
            this.ctrlQuantity16.Name = "ctrlQuantity16";
            this.ctrlQuantity16.Size = new System.Drawing.Size(162, 20);
            this.ctrlQuantity16.TabIndex = 0;
            this.ctrlQuantity16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlQuantity16.Uom = null;
            this.ctrlQuantity16.Value = null;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label4.Location = new System.Drawing.Point(15, 117);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 13);
            this.label4.TabIndex = 258;
            this.label4.Text = "Weight";
            visualTip60.Text = "This is the weight of a single unit of this product.";
            this.visualTipProvider1.SetVisualTip(this.label4, visualTip60);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label5.Location = new System.Drawing.Point(15, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(38, 13);
            this.label5.TabIndex = 257;
            this.label5.Text = "Height";
            visualTip61.Text = "This is the height of a single unit of this product.";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip61);
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label21.Location = new System.Drawing.Point(15, 67);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(35, 13);
            this.label21.TabIndex = 256;
            this.label21.Text = "Width";
            visualTip62.Text = "This is the width of a single unit of this product.";
            this.visualTipProvider1.SetVisualTip(this.label21, visualTip62);
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label22.Location = new System.Drawing.Point(15, 42);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(40, 13);
            this.label22.TabIndex = 255;
            this.label22.Text = "Length";
            visualTip63.Text = "This is the length of a single unit of this product.";
            this.visualTipProvider1.SetVisualTip(this.label22, visualTip63);
            // 
            // ctrlLineWithText9
            // 
            this.ctrlLineWithText9.Caption = "Packaging Measurements";
            this.ctrlLineWithText9.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlLineWithText9.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlLineWithText9.Location = new System.Drawing.Point(15, 234);
            this.ctrlLineWithText9.Name = "ctrlLineWithText9";
            this.ctrlLineWithText9.Size = new System.Drawing.Size(279, 17);
            this.ctrlLineWithText9.TabIndex = 254;
            this.ctrlLineWithText9.TabStop = false;
            // 
            // ctrlLineWithText8
            // 
            this.ctrlLineWithText8.Caption = "Measurements";
            this.ctrlLineWithText8.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlLineWithText8.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlLineWithText8.Location = new System.Drawing.Point(15, 15);
            this.ctrlLineWithText8.Name = "ctrlLineWithText8";
            this.ctrlLineWithText8.Size = new System.Drawing.Size(279, 17);
            this.ctrlLineWithText8.TabIndex = 253;
            this.ctrlLineWithText8.TabStop = false;
            // 
            // ctrlUploadFileBttn1
            // 
            this.ctrlUploadFileBttn1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.ctrlUploadFileBttn1.FieldToUpload = new byte[0];
            this.ctrlUploadFileBttn1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlUploadFileBttn1.Location = new System.Drawing.Point(442, 223);
            this.ctrlUploadFileBttn1.Name = "ctrlUploadFileBttn1";
            this.ctrlUploadFileBttn1.PicBox = this.pictureBox5;
            this.ctrlUploadFileBttn1.Size = new System.Drawing.Size(75, 23);
            this.ctrlUploadFileBttn1.TabIndex = 15;
            this.ctrlUploadFileBttn1.Text = "&Browse";
            this.ctrlUploadFileBttn1.UseVisualStyleBackColor = true;
            visualTip64.Text = "Click here to attach a picture of this product here.";
            this.visualTipProvider1.SetVisualTip(this.ctrlUploadFileBttn1, visualTip64);
            // 
            // ctrlLineWithText4
            // 
            this.ctrlLineWithText4.Caption = "Packaging";
            this.ctrlLineWithText4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlLineWithText4.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlLineWithText4.Location = new System.Drawing.Point(15, 149);
            this.ctrlLineWithText4.Name = "ctrlLineWithText4";
            this.ctrlLineWithText4.Size = new System.Drawing.Size(279, 17);
            this.ctrlLineWithText4.TabIndex = 239;
            this.ctrlLineWithText4.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label18.Location = new System.Drawing.Point(15, 338);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(68, 13);
            this.label18.TabIndex = 238;
            this.label18.Text = "Case Weight";
            visualTip65.Text = "This is weight of a full case of this product.";
            this.visualTipProvider1.SetVisualTip(this.label18, visualTip65);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label17.Location = new System.Drawing.Point(15, 313);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(65, 13);
            this.label17.TabIndex = 237;
            this.label17.Text = "Case Height";
            visualTip66.Text = "This is the height of a full case of this product.";
            this.visualTipProvider1.SetVisualTip(this.label17, visualTip66);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label15.Location = new System.Drawing.Point(15, 288);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(62, 13);
            this.label15.TabIndex = 236;
            this.label15.Text = "Case Width";
            visualTip67.Text = "This is the width of a full case of this product.";
            this.visualTipProvider1.SetVisualTip(this.label15, visualTip67);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label12.Location = new System.Drawing.Point(15, 263);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(67, 13);
            this.label12.TabIndex = 235;
            this.label12.Text = "Case Length";
            visualTip68.Text = "This is the length of the container.";
            this.visualTipProvider1.SetVisualTip(this.label12, visualTip68);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label7.Location = new System.Drawing.Point(15, 201);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 13);
            this.label7.TabIndex = 234;
            this.label7.Text = "Inner Pack Quantity";
            visualTip69.Text = "Cases of a product are often subdivided into smaller subgroups called inner packs" +
                ".  The Inner Pack Quantity is the number of units of the product in one of the" +
                "se inner packs.";
            this.visualTipProvider1.SetVisualTip(this.label7, visualTip69);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label6.Location = new System.Drawing.Point(15, 176);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(109, 13);
            this.label6.TabIndex = 233;
            this.label6.Text = "Master Pack Quantity";
            visualTip70.Text = "This is the number of product units contained in a full case of the product.";
            this.visualTipProvider1.SetVisualTip(this.label6, visualTip70);
            // 
            // ctrlLineWithText1
            // 
            this.ctrlLineWithText1.Caption = "Picture";
            this.ctrlLineWithText1.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLineWithText1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlLineWithText1.LineColor = System.Drawing.Color.FromArgb(((int)(((byte)(77)))), ((int)(((byte)(142)))), ((int)(((byte)(206)))));
            this.ctrlLineWithText1.Location = new System.Drawing.Point(326, 15);
            this.ctrlLineWithText1.Name = "ctrlLineWithText1";
            this.ctrlLineWithText1.Size = new System.Drawing.Size(279, 17);
            this.ctrlLineWithText1.TabIndex = 223;
            this.ctrlLineWithText1.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.Color.White;
            this.tabPage3.Controls.Add(this.splitContainer1);
            this.tabPage3.ImageKey = "dbs.ico";
            this.tabPage3.Location = new System.Drawing.Point(4, 30);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(630, 535);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Current Quantity       ";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.ctrlCustomPanel6);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.BackColor = System.Drawing.Color.White;
            this.splitContainer1.Panel2.Controls.Add(this.bttnTransferStock);
            this.splitContainer1.Panel2.Controls.Add(this.bttnAdjustStock);
            this.splitContainer1.Panel2.Controls.Add(this.ctrlCustomPanel5);
            this.splitContainer1.Size = new System.Drawing.Size(624, 529);
            this.splitContainer1.SplitterDistance = 368;
            this.splitContainer1.TabIndex = 0;
            // 
            // ctrlCustomPanel6
            // 
            this.ctrlCustomPanel6.AutoScroll = true;
            this.ctrlCustomPanel6.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel6.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel6.Controls.Add(this.ctrlCustomPanel3);
            this.ctrlCustomPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel6.Location = new System.Drawing.Point(0, 0);
            this.ctrlCustomPanel6.Name = "ctrlCustomPanel6";
            this.ctrlCustomPanel6.Padding = new System.Windows.Forms.Padding(20, 20, 20, 0);
            this.ctrlCustomPanel6.Size = new System.Drawing.Size(624, 368);
            this.ctrlCustomPanel6.StickyParent = null;
            this.ctrlCustomPanel6.TabIndex = 0;
            // 
            // ctrlCustomPanel3
            // 
            this.ctrlCustomPanel3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlCustomPanel3.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlCustomPanel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel3.Controls.Add(this.dataGridView1);
            this.ctrlCustomPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel3.Location = new System.Drawing.Point(20, 20);
            this.ctrlCustomPanel3.Name = "ctrlCustomPanel3";
            this.ctrlCustomPanel3.Size = new System.Drawing.Size(584, 348);
            this.ctrlCustomPanel3.StickyParent = null;
            this.ctrlCustomPanel3.TabIndex = 0;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.dataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView1.ColumnHeadersHeight = 35;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.locationColumn2,
            this.Column3,
            this.Column4});
            this.dataGridView1.ContextMenuStrip = this.currentQtyContextMenu;
            this.dataGridView1.CustomActive = true;
            this.dataGridView1.CustomReadOnly = true;
            this.dataGridView1.DataSource = this.itemInventoryListBindingSource;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView1.EnableHeadersVisualStyles = false;
            this.dataGridView1.GridColor = System.Drawing.Color.LightGray;
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.LossSelectionOnUnfocus = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.RowHeadersWidth = 25;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView1.SaveColumnTableName = "INV_Product_CurrentQuantity";
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.ShowGridBorder = true;
            this.dataGridView1.Size = new System.Drawing.Size(584, 348);
            this.dataGridView1.StandardTab = true;
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellDoubleClick);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            // 
            // locationColumn2
            // 
            this.locationColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.locationColumn2.DataPropertyName = "LocationName";
            this.locationColumn2.HeaderText = "Location";
            this.locationColumn2.Name = "locationColumn2";
            this.locationColumn2.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column3.DataPropertyName = "Sublocation";
            this.Column3.HeaderText = "Sublocation";
            this.Column3.IsDisposed = false;
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            this.Column3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.Visible = false;
            // 
            // Column4
            // 
            this.Column4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Column4.DataPropertyName = "Quantity";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Column4.DefaultCellStyle = dataGridViewCellStyle9;
            this.Column4.FillWeight = 50F;
            this.Column4.HeaderText = "Quantity";
            this.Column4.IsDisposed = false;
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            this.Column4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // currentQtyContextMenu
            // 
            this.currentQtyContextMenu.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            this.currentQtyContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.adjustSelectedStockToolStripMenuItem,
            this.transferSelectedRowToolStripMenuItem});
            this.currentQtyContextMenu.Name = "currentQtyContextMenu";
            this.currentQtyContextMenu.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.currentQtyContextMenu.Size = new System.Drawing.Size(191, 48);
            this.currentQtyContextMenu.Opening += new System.ComponentModel.CancelEventHandler(this.currentQtyContextMenu_Opening);
            // 
            // adjustSelectedStockToolStripMenuItem
            // 
            this.adjustSelectedStockToolStripMenuItem.Name = "adjustSelectedStockToolStripMenuItem";
            this.adjustSelectedStockToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.adjustSelectedStockToolStripMenuItem.Text = "&Adjust Selected Row";
            this.adjustSelectedStockToolStripMenuItem.Click += new System.EventHandler(this.adjustSelectedStockToolStripMenuItem_Click);
            // 
            // transferSelectedRowToolStripMenuItem
            // 
            this.transferSelectedRowToolStripMenuItem.Name = "transferSelectedRowToolStripMenuItem";
            this.transferSelectedRowToolStripMenuItem.Size = new System.Drawing.Size(190, 22);
            this.transferSelectedRowToolStripMenuItem.Text = "&Transfer Selected Row";
            this.transferSelectedRowToolStripMenuItem.Click += new System.EventHandler(this.transferSelectedRowToolStripMenuItem_Click);
            // 
            // itemInventoryListBindingSource
            // 
            this.itemInventoryListBindingSource.DataSource = typeof(ItemInventory);
            // 
            // bttnTransferStock
            // 
            this.bttnTransferStock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.bttnTransferStock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnTransferStock.Location = new System.Drawing.Point(20, 79);
            this.bttnTransferStock.Name = "bttnTransferStock";
            this.bttnTransferStock.Size = new System.Drawing.Size(140, 23);
            this.bttnTransferStock.TabIndex = 0;
            this.bttnTransferStock.Text = "&Transfer All Stock";
            this.bttnTransferStock.UseVisualStyleBackColor = true;
            visualTip71.Text = "Transfer all stock of this product to other locations.  To transfer stock from ju" +
                "st one location, select that location above and right click to select Transfer " +
                "Stock.";
            this.visualTipProvider1.SetVisualTip(this.bttnTransferStock, visualTip71);
            this.bttnTransferStock.Click += new System.EventHandler(this.bttnTransferStock_Click);
            // 
            // bttnAdjustStock
            // 
            this.bttnAdjustStock.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            this.bttnAdjustStock.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.bttnAdjustStock.Location = new System.Drawing.Point(20, 114);
            this.bttnAdjustStock.Name = "bttnAdjustStock";
            this.bttnAdjustStock.Size = new System.Drawing.Size(140, 23);
            this.bttnAdjustStock.TabIndex = 1;
            this.bttnAdjustStock.Text = "&Adjust All Quantities";
            this.bttnAdjustStock.UseVisualStyleBackColor = true;
            visualTip72.Text = "Adjust the stock quantities for all locations where this product is stored.  To a" +
                "djust stock from just one location, double click that location in the table abo" +
                "ve.";
            this.visualTipProvider1.SetVisualTip(this.bttnAdjustStock, visualTip72);
            this.bttnAdjustStock.Click += new System.EventHandler(this.bttnAdjustStock_Click);
            // 
            // ctrlCustomPanel5
            // 
            this.ctrlCustomPanel5.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel5.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel5.Controls.Add(this.ctrlQuantityAvailable);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlQuantityOnOrder);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlQuantitySold);
            this.ctrlCustomPanel5.Controls.Add(this.ctrlQuantityOnHand);
            this.ctrlCustomPanel5.Controls.Add(this.lblQuantityOnOrder);
            this.ctrlCustomPanel5.Controls.Add(this.lblQuantityAvailable);
            this.ctrlCustomPanel5.Controls.Add(this.lblQuantitySold);
            this.ctrlCustomPanel5.Controls.Add(this.lblQuantityOnHand);
            this.ctrlCustomPanel5.Dock = System.Windows.Forms.DockStyle.Right;
            this.ctrlCustomPanel5.Location = new System.Drawing.Point(392, 0);
            this.ctrlCustomPanel5.Name = "ctrlCustomPanel5";
            this.ctrlCustomPanel5.Size = new System.Drawing.Size(232, 157);
            this.ctrlCustomPanel5.StickyParent = null;
            this.ctrlCustomPanel5.TabIndex = 2;
            // 
            // lblQuantityOnOrder
            // 
            this.lblQuantityOnOrder.AutoSize = true;
            this.lblQuantityOnOrder.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantityOnOrder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblQuantityOnOrder.Location = new System.Drawing.Point(3, 86);
            this.lblQuantityOnOrder.Name = "lblQuantityOnOrder";
            this.lblQuantityOnOrder.Size = new System.Drawing.Size(111, 16);
            this.lblQuantityOnOrder.TabIndex = 4;
            this.lblQuantityOnOrder.Text = "Quantity on Order";
            visualTip73.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip73.Text = "This is the total quantity of this product that we have ordered from vendors that" +
                " has not yet been received, i.e. the extra amount we expect to receive.";
            this.visualTipProvider1.SetVisualTip(this.lblQuantityOnOrder, visualTip73);
            // 
            // lblQuantityAvailable
            // 
            this.lblQuantityAvailable.AutoSize = true;
            this.lblQuantityAvailable.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantityAvailable.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblQuantityAvailable.Location = new System.Drawing.Point(3, 118);
            this.lblQuantityAvailable.Name = "lblQuantityAvailable";
            this.lblQuantityAvailable.Size = new System.Drawing.Size(134, 16);
            this.lblQuantityAvailable.TabIndex = 6;
            this.lblQuantityAvailable.Text = "Quantity Available";
            visualTip74.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip74.Text = "This is the quantity of this product that is not yet promised to a customer, so" +
                " is available for sale.  This is also Quantity on Hand - Quantity Reserved.";
            this.visualTipProvider1.SetVisualTip(this.lblQuantityAvailable, visualTip74);
            // 
            // lblQuantitySold
            // 
            this.lblQuantitySold.AutoSize = true;
            this.lblQuantitySold.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantitySold.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblQuantitySold.Location = new System.Drawing.Point(3, 54);
            this.lblQuantitySold.Name = "lblQuantitySold";
            this.lblQuantitySold.Size = new System.Drawing.Size(119, 16);
            this.lblQuantitySold.TabIndex = 2;
            this.lblQuantitySold.Text = "Quantity Reserved";
            visualTip75.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip75.Text = "The quantity of this product that has been ordered by a customer, but has not yet" +
                " been picked or shipped out.";
            this.visualTipProvider1.SetVisualTip(this.lblQuantitySold, visualTip75);
            // 
            // lblQuantityOnHand
            // 
            this.lblQuantityOnHand.AutoSize = true;
            this.lblQuantityOnHand.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuantityOnHand.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblQuantityOnHand.Location = new System.Drawing.Point(3, 22);
            this.lblQuantityOnHand.Name = "lblQuantityOnHand";
            this.lblQuantityOnHand.Size = new System.Drawing.Size(110, 16);
            this.lblQuantityOnHand.TabIndex = 0;
            this.lblQuantityOnHand.Text = "Quantity on Hand";
            visualTip76.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            visualTip76.Text = "The total quantity of stock of this product we have in inventory, not including" +
                " products that have been picked to prepare for fulfilling an order.";
            this.visualTipProvider1.SetVisualTip(this.lblQuantityOnHand, visualTip76);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.ctrlCustomPanel2);
            this.tabPage2.Location = new System.Drawing.Point(4, 30);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(630, 535);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Transaction History";
            // 
            // ctrlCustomPanel2
            // 
            this.ctrlCustomPanel2.BackColor = System.Drawing.Color.White;
            this.ctrlCustomPanel2.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel2.Controls.Add(this.ctrlCustomPanel4);
            this.ctrlCustomPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel2.Location = new System.Drawing.Point(3, 3);
            this.ctrlCustomPanel2.Name = "ctrlCustomPanel2";
            this.ctrlCustomPanel2.Padding = new System.Windows.Forms.Padding(20, 20, 20, 20);
            this.ctrlCustomPanel2.Size = new System.Drawing.Size(624, 529);
            this.ctrlCustomPanel2.StickyParent = null;
            this.ctrlCustomPanel2.TabIndex = 0;
            // 
            // ctrlCustomPanel4
            // 
            this.ctrlCustomPanel4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlCustomPanel4.BackColor2 = System.Drawing.Color.White;
            this.ctrlCustomPanel4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.ctrlCustomPanel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustomPanel4.Controls.Add(this.dataGridView2);
            this.ctrlCustomPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlCustomPanel4.Location = new System.Drawing.Point(20, 20);
            this.ctrlCustomPanel4.Name = "ctrlCustomPanel4";
            this.ctrlCustomPanel4.Size = new System.Drawing.Size(584, 489);
            this.ctrlCustomPanel4.StickyParent = null;
            this.ctrlCustomPanel4.TabIndex = 0;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(247)))), ((int)(((byte)(250)))));
            this.dataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridView2.ColumnHeadersHeight = 35;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.transactionTypeColumn,
            this.transactionDateDataGridViewTextBoxColumn,
            this.locationDataGridViewTextBoxColumn,
            this.sublocationDataGridViewTextBoxColumn,
            this.quantityBeforeDataGridViewTextBoxColumn,
            this.quantityAfterDataGridViewTextBoxColumn,
            this.CreatedUserName});
            this.dataGridView2.CustomActive = true;
            this.dataGridView2.CustomReadOnly = true;
            this.dataGridView2.DataSource = this.itemTransactionHistoryListBindingSource;
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.GridColor = System.Drawing.Color.LightGray;
            this.dataGridView2.Location = new System.Drawing.Point(0, 0);
            this.dataGridView2.LossSelectionOnUnfocus = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowHeadersWidth = 25;
            this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            this.dataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridView2.SaveColumnTableName = "INV_Product_TransactionHistory";
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.ShowGridBorder = true;
            this.dataGridView2.Size = new System.Drawing.Size(584, 489);
            this.dataGridView2.StandardTab = true;
            this.dataGridView2.TabIndex = 0;
            this.dataGridView2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
            this.dataGridView2.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView2_DataError);
            // 
            // transactionTypeColumn
            // 
            this.transactionTypeColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.transactionTypeColumn.DataPropertyName = "BatchType";
            this.transactionTypeColumn.DataSource = this.enumInventoryBatchTypeBindingSource;
            this.transactionTypeColumn.DisplayMember = "DisplayText";
            this.transactionTypeColumn.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.transactionTypeColumn.HeaderText = "Transaction Type";
            this.transactionTypeColumn.Name = "transactionTypeColumn";
            this.transactionTypeColumn.ReadOnly = true;
            this.transactionTypeColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.transactionTypeColumn.ValueMember = "Value";
            // 
            // enumInventoryBatchTypeBindingSource
            // 
            this.enumInventoryBatchTypeBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumInventoryBatchType);
            // 
            // transactionDateDataGridViewTextBoxColumn
            // 
            this.transactionDateDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.transactionDateDataGridViewTextBoxColumn.DataPropertyName = "TransactionDate";
            this.transactionDateDataGridViewTextBoxColumn.HeaderText = "Date";
            this.transactionDateDataGridViewTextBoxColumn.Name = "transactionDateDataGridViewTextBoxColumn";
            this.transactionDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.transactionDateDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.transactionDateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // locationDataGridViewTextBoxColumn
            // 
            this.locationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.locationDataGridViewTextBoxColumn.DataPropertyName = "Location";
            this.locationDataGridViewTextBoxColumn.FillWeight = 120F;
            this.locationDataGridViewTextBoxColumn.HeaderText = "Location";
            this.locationDataGridViewTextBoxColumn.Name = "locationDataGridViewTextBoxColumn";
            this.locationDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // sublocationDataGridViewTextBoxColumn
            // 
            this.sublocationDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.sublocationDataGridViewTextBoxColumn.DataPropertyName = "Sublocation";
            this.sublocationDataGridViewTextBoxColumn.FillWeight = 120F;
            this.sublocationDataGridViewTextBoxColumn.HeaderText = "Sublocation";
            this.sublocationDataGridViewTextBoxColumn.IsDisposed = false;
            this.sublocationDataGridViewTextBoxColumn.Name = "sublocationDataGridViewTextBoxColumn";
            this.sublocationDataGridViewTextBoxColumn.ReadOnly = true;
            this.sublocationDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sublocationDataGridViewTextBoxColumn.Visible = false;
            // 
            // quantityBeforeDataGridViewTextBoxColumn
            // 
            this.quantityBeforeDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityBeforeDataGridViewTextBoxColumn.DataPropertyName = "QuantityBefore";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.quantityBeforeDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle14;
            this.quantityBeforeDataGridViewTextBoxColumn.FillWeight = 80F;
            this.quantityBeforeDataGridViewTextBoxColumn.HeaderText = "Quantity Before";
            this.quantityBeforeDataGridViewTextBoxColumn.IsDisposed = false;
            this.quantityBeforeDataGridViewTextBoxColumn.Name = "quantityBeforeDataGridViewTextBoxColumn";
            this.quantityBeforeDataGridViewTextBoxColumn.ReadOnly = true;
            this.quantityBeforeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // quantityAfterDataGridViewTextBoxColumn
            // 
            this.quantityAfterDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.quantityAfterDataGridViewTextBoxColumn.DataPropertyName = "QuantityAfter";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.quantityAfterDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle15;
            this.quantityAfterDataGridViewTextBoxColumn.FillWeight = 80F;
            this.quantityAfterDataGridViewTextBoxColumn.HeaderText = "Quantity After";
            this.quantityAfterDataGridViewTextBoxColumn.IsDisposed = false;
            this.quantityAfterDataGridViewTextBoxColumn.Name = "quantityAfterDataGridViewTextBoxColumn";
            this.quantityAfterDataGridViewTextBoxColumn.ReadOnly = true;
            this.quantityAfterDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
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
            // itemTransactionHistoryListBindingSource
            // 
            this.itemTransactionHistoryListBindingSource.DataSource = typeof(ItemTransactionHistory);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.9D;
            visualTipOfficeRenderer2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            visualTipOfficeRenderer2.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(172)))), ((int)(((byte)(212)))), ((int)(((byte)(240)))));
            visualTipOfficeRenderer2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(158)))), ((int)(((byte)(215)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer2;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.System;
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.productBindingSource;
            // 
            // CtrlStockedProductForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(226)))), ((int)(((byte)(243)))));
            this.Controls.Add(this.ctrlToptoolbarSplitPanel);
            this.Name = "CtrlStockedProductForm";
            this.Size = new System.Drawing.Size(638, 593);
            ((System.ComponentModel.ISupportInitialize)(this.productBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.productVendorItemBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.companyPreferencesBindingSource)).EndInit();
            this.ctrlFormToolbar.ResumeLayout(false);
            this.ctrlFormToolbar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enumItemTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customFieldsBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.categoryCacheListBindingSource)).EndInit();
            this.ctrlToptoolbarSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.Panel1.PerformLayout();
            this.ctrlToptoolbarSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.ResumeLayout(false);
            this.ctrlTab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ctrlCustomPanel1.ResumeLayout(false);
            this.ctrlCustomPanel1.PerformLayout();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            this.tabPage3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ctrlCustomPanel6.ResumeLayout(false);
            this.ctrlCustomPanel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Column3)).EndInit();
            this.currentQtyContextMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.itemInventoryListBindingSource)).EndInit();
            this.ctrlCustomPanel5.ResumeLayout(false);
            this.ctrlCustomPanel5.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.ctrlCustomPanel2.ResumeLayout(false);
            this.ctrlCustomPanel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.enumInventoryBatchTypeBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sublocationDataGridViewTextBoxColumn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.itemTransactionHistoryListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Renrenex.Rapid.Base.RenrenexDataGridView dataGridView1;
        private System.Windows.Forms.BindingSource itemTransactionHistoryListBindingSource;
        private System.Windows.Forms.BindingSource itemInventoryListBindingSource;
        private System.Windows.Forms.ContextMenuStrip currentQtyContextMenu;
        private System.Windows.Forms.ToolStripMenuItem adjustSelectedStockToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transferSelectedRowToolStripMenuItem;
        private System.Windows.Forms.BindingSource enumItemTypeBindingSource;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlPurchasable;
        private Renrenex.Rapid.Base.CtrlStyledCheckBox ctrlSellable;
        private Skybound.VisualTips.VisualTipProvider visualTipProvider1;
        private Renrenex.Rapid.Base.RenrenexDataGridView dataGridView2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox3;
        private Renrenex.Rapid.Base.CtrlCurrency ctrlCurrency2;
        private System.Windows.Forms.BindingSource enumInventoryBatchTypeBindingSource;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity6;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity1;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity8;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantitySold;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantityOnHand;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity2;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity4;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantityOnOrder;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity3;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity7;
        private Renrenex.Rapid.Base.CtrlCurrency ctrlCost;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity5;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantityAvailable;
        private Renrenex.Rapid.Base.CtrlStyledComboBox comboBox9;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom3;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom4;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom1;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox20;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlPreferredVendor;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlItemTaxCode;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox1;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlBarcode;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlToptoolbarSplitPanel;
        private Renrenex.Rapid.Base.CtrlStyledTab ctrlTab;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage4;
        private System.Windows.Forms.TabPage tabPage3;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer splitContainer1;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel6;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel3;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel5;
        private System.Windows.Forms.Label lblQuantityOnOrder;
        private System.Windows.Forms.Label lblQuantityAvailable;
        private System.Windows.Forms.Label lblQuantitySold;
        private System.Windows.Forms.Label lblQuantityOnHand;
        private System.Windows.Forms.TabPage tabPage2;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel2;
        private Renrenex.Rapid.Base.CtrlCustomPanel ctrlCustomPanel4;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lblSublocation;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label ctrlLblCustom3;
        private System.Windows.Forms.Label ctrlLblCustom2;
        private System.Windows.Forms.Label ctrlLblCustom1;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText7;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label ctrlLblCost;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.Label label33;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblUnits;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText6;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText5;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText2;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lblBarcode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom5;
        private System.Windows.Forms.Label ctrlLblCustom5;
        private System.Windows.Forms.Label ctrlLblCustom4;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom10;
        private System.Windows.Forms.Label ctrlLblCustom10;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom9;
        private System.Windows.Forms.Label ctrlLblCustom9;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom8;
        private System.Windows.Forms.Label ctrlLblCustom8;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom7;
        private System.Windows.Forms.Label ctrlLblCustom7;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom6;
        private System.Windows.Forms.Label ctrlLblCustom6;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlCustomInfoHeader;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlDropdownHostDate2;
        private Renrenex.Rapid.Base.CtrlDropdownHostDate ctrlDropdownHostDate1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText10;
        private Renrenex.Rapid.Base.CtrlStyledButton ctrlClearPictureButton;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity13;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity14;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity15;
        private Renrenex.Rapid.Base.CtrlQuantity ctrlQuantity16;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label22;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText9;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText8;
        private Renrenex.Rapid.Base.CtrlUploadFileBttn ctrlUploadFileBttn1;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText4;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private Renrenex.Rapid.Base.CtrlLineWithText ctrlLineWithText1;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationColumn2;
        private Renrenex.Rapid.Base.CtrlDGVSublocationDisplay Column3;
        private Renrenex.Rapid.Base.CtrlDGVQuantity Column4;
        private Renrenex.Rapid.Base.CtrlDGVDateTimeColumn transactionDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn locationDataGridViewTextBoxColumn;
        private Renrenex.Rapid.Base.CtrlDGVSublocationDisplay sublocationDataGridViewTextBoxColumn;
        private Renrenex.Rapid.Base.CtrlDGVQuantity quantityBeforeDataGridViewTextBoxColumn;
        private Renrenex.Rapid.Base.CtrlDGVQuantity quantityAfterDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreatedUserName;
        private System.Windows.Forms.BindingSource customFieldsBindingSource;
        private System.Windows.Forms.BindingSource productVendorItemBindingSource;
        private System.Windows.Forms.LinkLabel ctrlAddCustomFields;
        private System.Windows.Forms.BindingSource categoryCacheListBindingSource;
        private System.Windows.Forms.DataGridViewComboBoxColumn transactionTypeColumn;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnTransferStock;
        private Renrenex.Rapid.Base.CtrlStyledButton bttnAdjustStock;
        private Renrenex.Rapid.Base.CtrlDropdownHostLocation ctrlLocation;
        private Renrenex.Rapid.Base.CtrlCategory ctrlCategory1;
        private Renrenex.Rapid.Base.CtrlPrices ctrlPrices1;
        private Renrenex.Rapid.Base.CtrlDropdownHostSublocation ctrlSublocation;
        private Renrenex.Rapid.Base.CtrlReferenceTable ctrlUnits;
        private Renrenex.Rapid.Base.CtrlCurrency ctrlLastPurchasePrice;
        private System.Windows.Forms.Label ctrlLblLastPurchasePrice;
    }
}
