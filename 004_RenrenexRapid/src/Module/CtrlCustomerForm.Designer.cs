namespace Renrenex.Rapid.Module
{
    partial class CtrlCustomerForm
    {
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
            Skybound.VisualTips.VisualTip visualTip11 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip12 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip13 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip14 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip15 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip16 = new Skybound.VisualTips.VisualTip();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlCustomerForm));
            Skybound.VisualTips.VisualTip visualTip17 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip18 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip19 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip20 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip21 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip22 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip23 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip24 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip25 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip26 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip27 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip28 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip29 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip30 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip31 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip32 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip33 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip34 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip35 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip36 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip37 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip38 = new Skybound.VisualTips.VisualTip();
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
            Renrenex.Rapid.Base.ModuleTheme moduleTheme1 = new Renrenex.Rapid.Base.ModuleTheme();
            Skybound.VisualTips.VisualTip visualTip66 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip67 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip68 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip69 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip70 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip71 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip72 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip73 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip74 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip75 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip76 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip77 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip78 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip79 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip80 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip81 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip82 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip83 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip84 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip85 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip86 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip87 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip88 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip89 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip90 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip91 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip92 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip93 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip94 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip95 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip96 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip97 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip98 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip99 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip100 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip101 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip102 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip103 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip104 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip105 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip106 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip107 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip108 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip109 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip110 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip111 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip112 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip113 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip114 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.VisualTip visualTip115 = new Skybound.VisualTips.VisualTip();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            Skybound.VisualTips.Rendering.VisualTipOfficeRenderer visualTipOfficeRenderer1 = new Skybound.VisualTips.Rendering.VisualTipOfficeRenderer();
            Skybound.VisualTips.VisualTip visualTip116 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip117 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip118 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip119 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip120 = new Skybound.VisualTips.VisualTip();
            Skybound.VisualTips.VisualTip visualTip121 = new Skybound.VisualTips.VisualTip();
            this.customerBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.customFieldsBindingSource = new Renrenex.Rapid.Base.BindingSourceForPersistentObject(this.components);
            this.ctrlToptoolbarSplitPanel = new Renrenex.Rapid.Base.CtrlStyledSplitContainer();
            this.ctrlFormToolbar = new System.Windows.Forms.ToolStrip();
            this.bttnNew = new System.Windows.Forms.ToolStripButton();
            this.bttnSave = new System.Windows.Forms.ToolStripButton();
            this.bttnPrint = new System.Windows.Forms.ToolStripSplitButton();
            this.bttnPrint_CustomerInfo = new System.Windows.Forms.ToolStripMenuItem();
            this.currentInventoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bttnPrint_CustomerTransactionHistory = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.bttnClose = new System.Windows.Forms.ToolStripButton();
            this.bttnExport = new System.Windows.Forms.ToolStripButton();
            this.bttnCopySplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.copyCustomerMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyVendorMenuItem = new System.Windows.Forms.ToolStripMenuItem();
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
            this.ctrlBalance = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblCustomInfoHeaderMain = new System.Windows.Forms.Label();
            this.ctrlAddressBttn = new Renrenex.Rapid.Base.CtrlSplitButton();
            this.ctrlAddressContextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.businessAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.billingAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shippingAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.addAnotherToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteCurrentAddressToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.label18 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.textBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label67 = new System.Windows.Forms.Label();
            this.ctrlStyledTextBox1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.textBox20 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.ctrlAddCustomFields = new System.Windows.Forms.LinkLabel();
            this.label64 = new System.Windows.Forms.Label();
            this.ctrlCustom5 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label63 = new System.Windows.Forms.Label();
            this.ctrlLblCustom5 = new System.Windows.Forms.Label();
            this.textBox2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlCustom4 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.textBox3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom4 = new System.Windows.Forms.Label();
            this.lblDiscount = new System.Windows.Forms.Label();
            this.ctrlDiscount = new Renrenex.Rapid.Base.CtrlPercentage();
            this.lblPricingScheme = new System.Windows.Forms.Label();
            this.ctrlAddress1 = new Renrenex.Rapid.Base.CtrlAddress();
            this.label60 = new System.Windows.Forms.Label();
            this.ctrlPricingScheme = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.pricingSchemeCacheListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBox17 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlOrderTaxCode = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.orderTaxCodeCacheListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.textBox18 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlPaymentTerms = new Renrenex.Rapid.Base.CtrlEntityComboBox();
            this.paymentTermsCacheListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label58 = new System.Windows.Forms.Label();
            this.ctrlCustom3 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlTaxExemptNo = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom3 = new System.Windows.Forms.Label();
            this.lblTaxExemptNo = new System.Windows.Forms.Label();
            this.ctrlCustom2 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.lblOrderTaxCode = new System.Windows.Forms.Label();
            this.ctrlLblCustom2 = new System.Windows.Forms.Label();
            this.lblPaymentTerms = new System.Windows.Forms.Label();
            this.ctrlCustom1 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom1 = new System.Windows.Forms.Label();
            this.tabPage4 = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.ctrlDefaultLocation = new Renrenex.Rapid.Base.CtrlDropdownHostLocation();
            this.label1 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.ctrlPaymentMethod = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.ctrlCarrier = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.lblCustomInfoHeaderExtraInfo = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ctrlCustom10 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlCCardSecurityNum = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.ctrlLblCustom10 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.ctrlLblCustom6 = new System.Windows.Forms.Label();
            this.ctrlCustom9 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ctrlDefaultSalesRep = new Renrenex.Rapid.Base.CtrlReferenceTable();
            this.ctrlCustom6 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom9 = new System.Windows.Forms.Label();
            this.ctrlCCardExpDate = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom7 = new System.Windows.Forms.Label();
            this.ctrlCustom8 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlCCardNum = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlLblCustom8 = new System.Windows.Forms.Label();
            this.ctrlCustom7 = new Renrenex.Rapid.Base.CtrlStyledTextBox();
            this.ctrlCCardType = new Renrenex.Rapid.Base.CtrlNullableComboBox();
            this.enumCCardTypeBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tabPage2 = new Renrenex.Rapid.Base.CtrlStyledTabPage();
            this.dataGridView2 = new Renrenex.Rapid.Base.RenrenexDataGridView();
            this.orderNumberDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.orderStatusDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Total = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.amountPaidDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Balance = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.customerSalesOrderListBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.customerAddressBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.visualTipProvider1 = new Renrenex.Rapid.Base.TooltipBase(this.components);
            this.duplicatePOToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createSOToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.createDropshipPOToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.createWorkOrderToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.splitOrderByPickedInCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.customerBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customFieldsBindingSource)).BeginInit();
            this.ctrlToptoolbarSplitPanel.Panel1.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.Panel2.SuspendLayout();
            this.ctrlToptoolbarSplitPanel.SuspendLayout();
            this.ctrlFormToolbar.SuspendLayout();
            this.ctrlTab.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.ctrlAddressContextMenuStrip.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pricingSchemeCacheListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderTaxCodeCacheListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentTermsCacheListBindingSource)).BeginInit();
            this.tabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enumCCardTypeBindingSource)).BeginInit();
            this.tabPage2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSalesOrderListBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerAddressBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();            
            // 
            // customerBindingSource
            // 
            this.customerBindingSource.DataSource = typeof(Customer);
            // 
            // customFieldsBindingSource
            // 
            this.customFieldsBindingSource.DataSource = typeof(CustomFields);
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
            this.visualTipProvider1.SetVisualTip(this.ctrlToptoolbarSplitPanel.Panel1, visualTip1);
            this.ctrlToptoolbarSplitPanel.Panel1MinSize = 23;
            // 
            // ctrlToptoolbarSplitPanel.Panel2
            // 
            this.ctrlToptoolbarSplitPanel.Panel2.Controls.Add(this.ctrlTab);
            this.visualTipProvider1.SetVisualTip(this.ctrlToptoolbarSplitPanel.Panel2, visualTip2);
            this.ctrlToptoolbarSplitPanel.Size = new System.Drawing.Size(750, 625);
            this.ctrlToptoolbarSplitPanel.SplitterDistance = 23;
            this.ctrlToptoolbarSplitPanel.SplitterWidth = 1;
            this.ctrlToptoolbarSplitPanel.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlToptoolbarSplitPanel, visualTip3);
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
            this.bttnCopySplitButton,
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
            this.ctrlFormToolbar.TabIndex = 3;
            this.ctrlFormToolbar.Text = "toolStrip1";
            this.visualTipProvider1.SetVisualTip(this.ctrlFormToolbar, visualTip4);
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
            visualTip5.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_New_16;
            visualTip5.Text = "Create a new customer.";
            visualTip5.Title = "New Customer  (Ctrl+N)";
            this.visualTipProvider1.SetVisualTip(this.bttnNew, visualTip5);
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
            visualTip6.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Save_16;
            visualTip6.Text = "Save the current customer information.";
            visualTip6.Title = "Save Customer  (Ctrl+S)";
            this.visualTipProvider1.SetVisualTip(this.bttnSave, visualTip6);
            this.bttnSave.Click += new System.EventHandler(this.bttnSave_Click);
            // 
            // bttnPrint
            // 
            this.bttnPrint.AutoToolTip = false;
            this.bttnPrint.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.bttnPrint_CustomerInfo,
            this.currentInventoryToolStripMenuItem,
            this.bttnPrint_CustomerTransactionHistory});
            this.bttnPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnPrint.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
            this.bttnPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnPrint.Name = "bttnPrint";
            this.bttnPrint.Size = new System.Drawing.Size(64, 22);
            this.bttnPrint.Text = "Print";
            this.bttnPrint.Visible = false;
            visualTip7.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Print_16;
            visualTip7.Text = "Print the information related to this customer.";
            visualTip7.Title = "Print Customer Information  (Ctrl+P)";
            this.visualTipProvider1.SetVisualTip(this.bttnPrint, visualTip7);
            // 
            // bttnPrint_CustomerInfo
            // 
            this.bttnPrint_CustomerInfo.Name = "bttnPrint_CustomerInfo";
            this.bttnPrint_CustomerInfo.Size = new System.Drawing.Size(177, 22);
            this.bttnPrint_CustomerInfo.Text = "Customer Info";            
            this.visualTipProvider1.SetVisualTip(this.bttnPrint_CustomerInfo, visualTip8);
            // 
            // currentInventoryToolStripMenuItem
            // 
            this.currentInventoryToolStripMenuItem.Name = "currentInventoryToolStripMenuItem";
            this.currentInventoryToolStripMenuItem.Size = new System.Drawing.Size(177, 22);
            this.currentInventoryToolStripMenuItem.Text = "Current Inventory";
            this.visualTipProvider1.SetVisualTip(this.currentInventoryToolStripMenuItem, visualTip9);
            // 
            // bttnPrint_CustomerTransactionHistory
            // 
            this.bttnPrint_CustomerTransactionHistory.Name = "bttnPrint_CustomerTransactionHistory";
            this.bttnPrint_CustomerTransactionHistory.Size = new System.Drawing.Size(177, 22);
            this.bttnPrint_CustomerTransactionHistory.Text = "Transaction History";
            this.visualTipProvider1.SetVisualTip(this.bttnPrint_CustomerTransactionHistory, visualTip10);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator1, visualTip11);
            // 
            // bttnClose
            // 
            this.bttnClose.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.bttnClose.AutoToolTip = false;
            this.bttnClose.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnClose.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
            this.bttnClose.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnClose.Name = "bttnClose";
            this.bttnClose.Size = new System.Drawing.Size(56, 22);
            this.bttnClose.Text = "Close";
            visualTip12.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Close_16;
            visualTip12.Text = "Close this Customer and switch back to the listing.";
            visualTip12.Title = "Close Customer";
            this.visualTipProvider1.SetVisualTip(this.bttnClose, visualTip12);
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
            visualTip13.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Export_16;
            visualTip13.Text = "Export documents to other formats such as PDF, Excel, and Word.";
            visualTip13.Title = "Export Documents  (Ctrl+E)";
            this.visualTipProvider1.SetVisualTip(this.bttnExport, visualTip13);
            // 
            // bttnCopySplitButton
            // 
            this.bttnCopySplitButton.AutoToolTip = false;
            this.bttnCopySplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.copyCustomerMenuItem,
            this.copyVendorMenuItem});
            this.bttnCopySplitButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnCopySplitButton.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
            this.bttnCopySplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnCopySplitButton.Name = "bttnCopySplitButton";
            this.bttnCopySplitButton.Size = new System.Drawing.Size(67, 22);
            this.bttnCopySplitButton.Text = "Copy";            
            visualTip14.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Copy_16;
            visualTip14.Text = "Create a new sales order with the exact same information as this current sales or" +
                "der.";
            visualTip14.Title = "Copy Sales Order  (Ctrl+D)";
            this.visualTipProvider1.SetVisualTip(this.bttnCopySplitButton, visualTip14);
            this.bttnCopySplitButton.Click += new System.EventHandler(this.bttnCopySplitButton_Click);
            // 
            // copyCustomerMenuItem
            // 
            this.copyCustomerMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.copyCustomerMenuItem.Name = "copyCustomerMenuItem";
            this.copyCustomerMenuItem.Size = new System.Drawing.Size(157, 22);
            this.copyCustomerMenuItem.Text = "Copy &Customer";
            this.visualTipProvider1.SetVisualTip(this.copyCustomerMenuItem, visualTip15);
            this.copyCustomerMenuItem.Click += new System.EventHandler(this.copyCustomerMenuItem_Click);
            // 
            // copyVendorMenuItem
            // 
            this.copyVendorMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.copyVendorMenuItem.Name = "copyVendorMenuItem";
            this.copyVendorMenuItem.Size = new System.Drawing.Size(157, 22);
            this.copyVendorMenuItem.Text = "Create &Vendor";
            this.visualTipProvider1.SetVisualTip(this.copyVendorMenuItem, visualTip16);
            this.copyVendorMenuItem.Click += new System.EventHandler(this.copyVendorMenuItem_Click);
            // 
            // bttnVersions
            // 
            this.bttnVersions.AutoToolTip = false;
            this.bttnVersions.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.bttnVersions.Image = ((System.Drawing.Image)(resources.GetObject("bttnVersions.Image")));
            this.bttnVersions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.bttnVersions.Name = "bttnVersions";
            this.bttnVersions.Size = new System.Drawing.Size(66, 22);
            this.bttnVersions.Text = "Version";
            visualTip17.Image = ((System.Drawing.Image)(resources.GetObject("visualTip13.Image")));
            visualTip17.Text = "Look at older versions of this customer.";
            visualTip17.Title = "Older Versions  (Ctrl+R)";
            this.visualTipProvider1.SetVisualTip(this.bttnVersions, visualTip17);
            this.bttnVersions.Click += new System.EventHandler(this.bttnVersions_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator2, visualTip18);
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
            visualTip19.Image = global::Renrenex.Rapid.Base.Properties.Resources.NewIcon_Dot_Red;
            visualTip19.Text = "Deactivate this customer so that it will not be shown in other screens such as " +
                "Sales Order.  Deactivated customers can be reactivated again in the future.";
            visualTip19.Title = "Deactivate/Reactivate Customer  (Ctrl+T)";
            this.visualTipProvider1.SetVisualTip(this.bttnDeactivate, visualTip19);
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
            visualTip20.Image = global::Renrenex.Rapid.Base.Properties.Resources.Icon_Attachment_16;
            visualTip20.Text = "Add attachment files to this customer.";
            visualTip20.Title = "Add Attachments  (Ctrl+M)";
            this.visualTipProvider1.SetVisualTip(this.bttnAttachment, visualTip20);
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
            this.toolStripDropDownButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripDropDownButton1.Image")));
            this.toolStripDropDownButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new System.Drawing.Size(13, 22);
            this.toolStripDropDownButton1.Text = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Visible = false;
            this.visualTipProvider1.SetVisualTip(this.toolStripDropDownButton1, visualTip21);
            // 
            // newToolStripMenuItem
            // 
            this.newToolStripMenuItem.Name = "newToolStripMenuItem";
            this.newToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
            this.newToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.newToolStripMenuItem.Text = "New";
            this.visualTipProvider1.SetVisualTip(this.newToolStripMenuItem, visualTip22);
            this.newToolStripMenuItem.Click += new System.EventHandler(this.newToolStripMenuItem_Click);
            // 
            // saveToolStripMenuItem
            // 
            this.saveToolStripMenuItem.Name = "saveToolStripMenuItem";
            this.saveToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
            this.saveToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.saveToolStripMenuItem.Text = "Save";
            this.visualTipProvider1.SetVisualTip(this.saveToolStripMenuItem, visualTip23);
            this.saveToolStripMenuItem.Click += new System.EventHandler(this.saveToolStripMenuItem_Click);
            // 
            // activateToolStripMenuItem
            // 
            this.activateToolStripMenuItem.Name = "activateToolStripMenuItem";
            this.activateToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.T)));
            this.activateToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.activateToolStripMenuItem.Text = "Activate";
            this.visualTipProvider1.SetVisualTip(this.activateToolStripMenuItem, visualTip24);
            this.activateToolStripMenuItem.Click += new System.EventHandler(this.activateToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
            this.printToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.visualTipProvider1.SetVisualTip(this.printToolStripMenuItem, visualTip25);
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // exportToolStripMenuItem
            // 
            this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
            this.exportToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.E)));
            this.exportToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.exportToolStripMenuItem.Text = "Export";
            this.visualTipProvider1.SetVisualTip(this.exportToolStripMenuItem, visualTip26);
            // 
            // duplicateToolStripMenuItem
            // 
            this.duplicateToolStripMenuItem.Name = "duplicateToolStripMenuItem";
            this.duplicateToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.D)));
            this.duplicateToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.duplicateToolStripMenuItem.Text = "Copy";
            this.visualTipProvider1.SetVisualTip(this.duplicateToolStripMenuItem, visualTip27);
            this.duplicateToolStripMenuItem.Click += new System.EventHandler(this.duplicateToolStripMenuItem_Click);
            // 
            // versionsToolStripMenuItem
            // 
            this.versionsToolStripMenuItem.Name = "versionsToolStripMenuItem";
            this.versionsToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.R)));
            this.versionsToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.versionsToolStripMenuItem.Text = "Versions";
            this.visualTipProvider1.SetVisualTip(this.versionsToolStripMenuItem, visualTip28);
            this.versionsToolStripMenuItem.Click += new System.EventHandler(this.versionsToolStripMenuItem_Click);
            // 
            // addAttachmentToolStripMenuItem
            // 
            this.addAttachmentToolStripMenuItem.Name = "addAttachmentToolStripMenuItem";
            this.addAttachmentToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.M)));
            this.addAttachmentToolStripMenuItem.Size = new System.Drawing.Size(207, 22);
            this.addAttachmentToolStripMenuItem.Text = "Add Attachment";
            this.visualTipProvider1.SetVisualTip(this.addAttachmentToolStripMenuItem, visualTip29);
            this.addAttachmentToolStripMenuItem.Click += new System.EventHandler(this.addAttachmentToolStripMenuItem_Click);
            // 
            // ctrlTab
            // 
            this.ctrlTab.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.ctrlTab.BorderColor = System.Drawing.Color.DarkGray;
            this.ctrlTab.Controls.Add(this.tabPage1);
            this.ctrlTab.Controls.Add(this.tabPage4);
            this.ctrlTab.Controls.Add(this.tabPage2);
            this.ctrlTab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ctrlTab.DontSlantMiddle = false;
            this.ctrlTab.ItemSize = new System.Drawing.Size(145, 26);
            this.ctrlTab.LeftSpacing = 0;
            this.ctrlTab.Location = new System.Drawing.Point(0, 0);
            this.ctrlTab.myBackColor = System.Drawing.Color.Transparent;
            this.ctrlTab.Name = "ctrlTab";
            this.ctrlTab.SelectedIndex = 0;
            this.ctrlTab.Size = new System.Drawing.Size(750, 601);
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
            this.visualTipProvider1.SetVisualTip(this.ctrlTab, visualTip30);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.White;
            this.tabPage1.Controls.Add(this.ctrlBalance);
            this.tabPage1.Controls.Add(this.lblCustomInfoHeaderMain);
            this.tabPage1.Controls.Add(this.ctrlAddressBttn);
            this.tabPage1.Controls.Add(this.label18);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.textBox1);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.label67);
            this.tabPage1.Controls.Add(this.ctrlStyledTextBox1);
            this.tabPage1.Controls.Add(this.textBox20);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label65);
            this.tabPage1.Controls.Add(this.ctrlAddCustomFields);
            this.tabPage1.Controls.Add(this.label64);
            this.tabPage1.Controls.Add(this.ctrlCustom5);
            this.tabPage1.Controls.Add(this.label63);
            this.tabPage1.Controls.Add(this.ctrlLblCustom5);
            this.tabPage1.Controls.Add(this.textBox2);
            this.tabPage1.Controls.Add(this.ctrlCustom4);
            this.tabPage1.Controls.Add(this.textBox3);
            this.tabPage1.Controls.Add(this.ctrlLblCustom4);
            this.tabPage1.Controls.Add(this.lblDiscount);
            this.tabPage1.Controls.Add(this.ctrlDiscount);
            this.tabPage1.Controls.Add(this.lblPricingScheme);
            this.tabPage1.Controls.Add(this.ctrlAddress1);
            this.tabPage1.Controls.Add(this.label60);
            this.tabPage1.Controls.Add(this.ctrlPricingScheme);
            this.tabPage1.Controls.Add(this.textBox17);
            this.tabPage1.Controls.Add(this.ctrlOrderTaxCode);
            this.tabPage1.Controls.Add(this.textBox18);
            this.tabPage1.Controls.Add(this.ctrlPaymentTerms);
            this.tabPage1.Controls.Add(this.label58);
            this.tabPage1.Controls.Add(this.ctrlCustom3);
            this.tabPage1.Controls.Add(this.ctrlTaxExemptNo);
            this.tabPage1.Controls.Add(this.ctrlLblCustom3);
            this.tabPage1.Controls.Add(this.lblTaxExemptNo);
            this.tabPage1.Controls.Add(this.ctrlCustom2);
            this.tabPage1.Controls.Add(this.lblOrderTaxCode);
            this.tabPage1.Controls.Add(this.ctrlLblCustom2);
            this.tabPage1.Controls.Add(this.lblPaymentTerms);
            this.tabPage1.Controls.Add(this.ctrlCustom1);
            this.tabPage1.Controls.Add(this.ctrlLblCustom1);
            this.tabPage1.ImageKey = "db.ico";
            this.tabPage1.Location = new System.Drawing.Point(4, 4);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(742, 567);
            this.tabPage1.TabFont = null;
            this.tabPage1.TabIndex = 0;
            this.tabPage1.TabTextAlignment = null;
            this.tabPage1.TabWidth = null;
            this.tabPage1.Text = "Customer Info";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.tabPage1, visualTip31);
            // 
            // ctrlBalance
            // 
            this.ctrlBalance.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlBalance.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlBalance.ConvertEnterToTab = true;
            this.ctrlBalance.ConvertEnterToTabForDialogs = false;
            this.ctrlBalance.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Balance", true));
            this.ctrlBalance.Location = new System.Drawing.Point(158, 68);
            this.ctrlBalance.Margin = new System.Windows.Forms.Padding(5);
            this.ctrlBalance.Name = "ctrlBalance";
            this.ctrlBalance.ReadOnly = true;
            this.ctrlBalance.Size = new System.Drawing.Size(187, 20);
            this.ctrlBalance.TabIndex = 301;
            this.visualTipProvider1.SetVisualTip(this.ctrlBalance, visualTip32);
            // 
            // lblCustomInfoHeaderMain
            // 
            this.lblCustomInfoHeaderMain.AutoSize = true;
            this.lblCustomInfoHeaderMain.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.lblCustomInfoHeaderMain.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.lblCustomInfoHeaderMain.Location = new System.Drawing.Point(390, 379);
            this.lblCustomInfoHeaderMain.Name = "lblCustomInfoHeaderMain";
            this.lblCustomInfoHeaderMain.Size = new System.Drawing.Size(100, 21);
            this.lblCustomInfoHeaderMain.TabIndex = 300;
            this.lblCustomInfoHeaderMain.Text = "Custom Info";
            visualTip33.Font = new System.Drawing.Font("Arial", 9F);
            visualTip33.Text = "A few customizable fields you have set up for customers.  You can change these b" +
                "y clicking Add Custom Fields below.";
            this.visualTipProvider1.SetVisualTip(this.lblCustomInfoHeaderMain, visualTip33);
            // 
            // ctrlAddressBttn
            // 
            this.ctrlAddressBttn.AutoEllipsis = true;
            this.ctrlAddressBttn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(245)))), ((int)(((byte)(245)))), ((int)(((byte)(245)))));
            this.ctrlAddressBttn.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(225)))), ((int)(((byte)(225)))), ((int)(((byte)(225)))));
            this.ctrlAddressBttn.BackFillMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.ctrlAddressBttn.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.ctrlAddressBttn.ClickedImage = "Clicked";
            this.ctrlAddressBttn.ContextMenuStrip = this.ctrlAddressContextMenuStrip;
            this.ctrlAddressBttn.DisabledImage = "Disabled";
            this.ctrlAddressBttn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlAddressBttn.FocusedImage = "Focused";
            this.ctrlAddressBttn.Font = new System.Drawing.Font("Arial", 9F);
            this.ctrlAddressBttn.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlAddressBttn.HoverImage = "Hover";
            this.ctrlAddressBttn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.ctrlAddressBttn.ImageKey = "Normal";
            this.ctrlAddressBttn.Location = new System.Drawing.Point(397, 45);
            this.ctrlAddressBttn.Name = "ctrlAddressBttn";
            this.ctrlAddressBttn.NormalImage = "Normal";
            this.ctrlAddressBttn.OverriddenSize = new System.Drawing.Size(312, 21);
            this.ctrlAddressBttn.Size = new System.Drawing.Size(312, 21);
            this.ctrlAddressBttn.TabIndex = 2;
            this.ctrlAddressBttn.Text = "Additional Address 99";
            this.ctrlAddressBttn.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ctrlAddressBttn.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
            this.ctrlAddressBttn.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.ctrlAddressBttn, visualTip34);
            this.ctrlAddressBttn.Click += new System.EventHandler(this.ctrlAddressBttn_ButtonClick);
            // 
            // ctrlAddressContextMenuStrip
            // 
            this.ctrlAddressContextMenuStrip.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ctrlAddressContextMenuStrip.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlAddressContextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.businessAddressToolStripMenuItem,
            this.billingAddressToolStripMenuItem,
            this.shippingAddressToolStripMenuItem,
            this.toolStripSeparator4,
            this.toolStripSeparator3,
            this.addAnotherToolStripMenuItem,
            this.deleteCurrentAddressToolStripMenuItem});
            this.ctrlAddressContextMenuStrip.Name = "ctrlAddressContextMenuStrip";
            this.ctrlAddressContextMenuStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ctrlAddressContextMenuStrip.Size = new System.Drawing.Size(229, 126);
            this.visualTipProvider1.SetVisualTip(this.ctrlAddressContextMenuStrip, visualTip35);
            // 
            // businessAddressToolStripMenuItem
            // 
            this.businessAddressToolStripMenuItem.Name = "businessAddressToolStripMenuItem";
            this.businessAddressToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.businessAddressToolStripMenuItem.Text = "Business Address";
            this.visualTipProvider1.SetVisualTip(this.businessAddressToolStripMenuItem, visualTip36);
            this.businessAddressToolStripMenuItem.Click += new System.EventHandler(this.businessAddressToolStripMenuItem_Click);
            // 
            // billingAddressToolStripMenuItem
            // 
            this.billingAddressToolStripMenuItem.Name = "billingAddressToolStripMenuItem";
            this.billingAddressToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.billingAddressToolStripMenuItem.Text = "Billing Address (Optional)";
            this.visualTipProvider1.SetVisualTip(this.billingAddressToolStripMenuItem, visualTip37);
            this.billingAddressToolStripMenuItem.Click += new System.EventHandler(this.billingAddressToolStripMenuItem_Click);
            // 
            // shippingAddressToolStripMenuItem
            // 
            this.shippingAddressToolStripMenuItem.Name = "shippingAddressToolStripMenuItem";
            this.shippingAddressToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.shippingAddressToolStripMenuItem.Text = "Shipping Address (Optional)";
            this.visualTipProvider1.SetVisualTip(this.shippingAddressToolStripMenuItem, visualTip38);
            this.shippingAddressToolStripMenuItem.Click += new System.EventHandler(this.shippingAddressToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(225, 6);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator4, visualTip39);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(225, 6);
            this.visualTipProvider1.SetVisualTip(this.toolStripSeparator3, visualTip40);
            // 
            // addAnotherToolStripMenuItem
            // 
            this.addAnotherToolStripMenuItem.Name = "addAnotherToolStripMenuItem";
            this.addAnotherToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.addAnotherToolStripMenuItem.Text = "Add New Address";
            this.visualTipProvider1.SetVisualTip(this.addAnotherToolStripMenuItem, visualTip41);
            this.addAnotherToolStripMenuItem.Click += new System.EventHandler(this.addAnotherToolStripMenuItem_Click);
            // 
            // deleteCurrentAddressToolStripMenuItem
            // 
            this.deleteCurrentAddressToolStripMenuItem.Name = "deleteCurrentAddressToolStripMenuItem";
            this.deleteCurrentAddressToolStripMenuItem.Size = new System.Drawing.Size(228, 22);
            this.deleteCurrentAddressToolStripMenuItem.Text = "Delete Current Address";
            this.visualTipProvider1.SetVisualTip(this.deleteCurrentAddressToolStripMenuItem, visualTip42);
            this.deleteCurrentAddressToolStripMenuItem.Click += new System.EventHandler(this.deleteCurrentAddressToolStripMenuItem_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label18.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.label18.Location = new System.Drawing.Point(26, 379);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(75, 21);
            this.label18.TabIndex = 296;
            this.label18.Text = "Remarks";
            visualTip43.Font = new System.Drawing.Font("Arial", 9F);
            visualTip43.Text = "A space for any extra remarks about this customer.";
            this.visualTipProvider1.SetVisualTip(this.label18, visualTip43);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label15.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.label15.Location = new System.Drawing.Point(390, 199);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(124, 21);
            this.label15.TabIndex = 295;
            this.label15.Text = "Purchasing Info";
            visualTip44.Font = new System.Drawing.Font("Arial", 9F);
            visualTip44.Text = "Some information about the way you charge this customer and other payment arrang" +
                "ements.";
            this.visualTipProvider1.SetVisualTip(this.label15, visualTip44);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.label7.Location = new System.Drawing.Point(26, 19);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(49, 21);
            this.label7.TabIndex = 292;
            this.label7.Text = "Basic";
            visualTip45.Font = new System.Drawing.Font("Arial", 9F);
            visualTip45.Text = "Basic information about this customer.";
            this.visualTipProvider1.SetVisualTip(this.label7, visualTip45);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label13.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.label13.Location = new System.Drawing.Point(26, 199);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(67, 21);
            this.label13.TabIndex = 294;
            this.label13.Text = "Contact";
            visualTip46.Font = new System.Drawing.Font("Arial", 9F);
            visualTip46.Text = "The information for the main contact for this customer.";
            this.visualTipProvider1.SetVisualTip(this.label13, visualTip46);
            // 
            // textBox1
            // 
            this.textBox1.BorderColor = System.Drawing.Color.LightGray;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox1.ConvertEnterToTab = true;
            this.textBox1.ConvertEnterToTabForDialogs = false;
            this.textBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Name", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.textBox1.Location = new System.Drawing.Point(158, 45);
            this.textBox1.Margin = new System.Windows.Forms.Padding(5);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(187, 20);
            this.textBox1.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.textBox1, visualTip47);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label12.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.label12.Location = new System.Drawing.Point(390, 19);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(87, 21);
            this.label12.TabIndex = 293;
            this.label12.Text = "Addresses";
            visualTip48.Font = new System.Drawing.Font("Arial", 9F);
            visualTip48.Text = "The addresses that you have for this customer.  You can have a main business add" +
                "ress, a billing address, a shipping address, and any extra addresses.";
            this.visualTipProvider1.SetVisualTip(this.label12, visualTip48);
            // 
            // label67
            // 
            this.label67.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label67.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label67.Location = new System.Drawing.Point(30, 48);
            this.label67.Name = "label67";
            this.label67.Size = new System.Drawing.Size(125, 15);
            this.label67.TabIndex = 225;
            this.label67.Text = "Name";
            visualTip49.Text = "This is the name of the customer.";
            this.visualTipProvider1.SetVisualTip(this.label67, visualTip49);
            // 
            // ctrlStyledTextBox1
            // 
            this.ctrlStyledTextBox1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlStyledTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlStyledTextBox1.ConvertEnterToTab = true;
            this.ctrlStyledTextBox1.ConvertEnterToTabForDialogs = false;
            this.ctrlStyledTextBox1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Website", true));
            this.ctrlStyledTextBox1.Location = new System.Drawing.Point(158, 326);
            this.ctrlStyledTextBox1.Name = "ctrlStyledTextBox1";
            this.ctrlStyledTextBox1.Size = new System.Drawing.Size(187, 20);
            this.ctrlStyledTextBox1.TabIndex = 8;
            this.visualTipProvider1.SetVisualTip(this.ctrlStyledTextBox1, visualTip50);
            // 
            // textBox20
            // 
            this.textBox20.AcceptsReturn = true;
            this.textBox20.BorderColor = System.Drawing.Color.LightGray;
            this.textBox20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox20.ConvertEnterToTab = true;
            this.textBox20.ConvertEnterToTabForDialogs = false;
            this.textBox20.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Remarks", true));
            this.textBox20.Location = new System.Drawing.Point(33, 405);
            this.textBox20.Multiline = true;
            this.textBox20.Name = "textBox20";
            this.textBox20.Size = new System.Drawing.Size(312, 120);
            this.textBox20.TabIndex = 14;
            this.visualTipProvider1.SetVisualTip(this.textBox20, visualTip51);
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label6.Location = new System.Drawing.Point(30, 329);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(125, 15);
            this.label6.TabIndex = 280;
            this.label6.Text = "Website";
            visualTip52.Text = "This is the website address of the customer.";
            this.visualTipProvider1.SetVisualTip(this.label6, visualTip52);
            // 
            // label65
            // 
            this.label65.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label65.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label65.Location = new System.Drawing.Point(30, 253);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(125, 15);
            this.label65.TabIndex = 229;
            this.label65.Text = "Phone";
            visualTip53.Text = "This is the phone number of the customer.";
            this.visualTipProvider1.SetVisualTip(this.label65, visualTip53);
            // 
            // ctrlAddCustomFields
            // 
            this.ctrlAddCustomFields.ActiveLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlAddCustomFields.DisabledLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlAddCustomFields.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlAddCustomFields.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlAddCustomFields.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.ctrlAddCustomFields.Location = new System.Drawing.Point(480, 533);
            this.ctrlAddCustomFields.Name = "ctrlAddCustomFields";
            this.ctrlAddCustomFields.Size = new System.Drawing.Size(236, 14);
            this.ctrlAddCustomFields.TabIndex = 20;
            this.ctrlAddCustomFields.TabStop = true;
            this.ctrlAddCustomFields.Text = "Add Custom Fields";
            this.ctrlAddCustomFields.TextAlign = System.Drawing.ContentAlignment.TopRight;
            this.ctrlAddCustomFields.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(140)))), ((int)(((byte)(140)))), ((int)(((byte)(140)))));
            this.visualTipProvider1.SetVisualTip(this.ctrlAddCustomFields, visualTip54);
            this.ctrlAddCustomFields.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.ctrlAddCustomFields_LinkClicked);
            // 
            // label64
            // 
            this.label64.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label64.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label64.Location = new System.Drawing.Point(30, 278);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(125, 15);
            this.label64.TabIndex = 230;
            this.label64.Text = "Fax";
            visualTip55.Text = "This is the fax number of the customer.";
            this.visualTipProvider1.SetVisualTip(this.label64, visualTip55);
            // 
            // ctrlCustom5
            // 
            this.ctrlCustom5.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom5.ConvertEnterToTab = true;
            this.ctrlCustom5.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Custom5", true));
            this.ctrlCustom5.Location = new System.Drawing.Point(521, 505);
            this.ctrlCustom5.Name = "ctrlCustom5";
            this.ctrlCustom5.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom5.TabIndex = 19;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustom5, visualTip56);
            // 
            // label63
            // 
            this.label63.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label63.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label63.Location = new System.Drawing.Point(30, 303);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(125, 15);
            this.label63.TabIndex = 231;
            this.label63.Text = "Email";
            visualTip57.Text = "This is the email address of the customer.";
            this.visualTipProvider1.SetVisualTip(this.label63, visualTip57);
            // 
            // ctrlLblCustom5
            // 
            this.ctrlLblCustom5.AutoEllipsis = true;
            this.ctrlLblCustom5.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "CustomerCustomName5", true));
            this.ctrlLblCustom5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom5.Location = new System.Drawing.Point(393, 508);
            this.ctrlLblCustom5.Name = "ctrlLblCustom5";
            this.ctrlLblCustom5.Size = new System.Drawing.Size(111, 15);
            this.ctrlLblCustom5.TabIndex = 263;
            this.ctrlLblCustom5.Text = "12345678901234567890";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCustom5, visualTip58);
            // 
            // textBox2
            // 
            this.textBox2.BorderColor = System.Drawing.Color.LightGray;
            this.textBox2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox2.ConvertEnterToTab = true;
            this.textBox2.ConvertEnterToTabForDialogs = false;
            this.textBox2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Phone", true));
            this.textBox2.Location = new System.Drawing.Point(158, 250);
            this.textBox2.Name = "textBox2";
            this.textBox2.Size = new System.Drawing.Size(187, 20);
            this.textBox2.TabIndex = 5;
            this.visualTipProvider1.SetVisualTip(this.textBox2, visualTip59);
            // 
            // ctrlCustom4
            // 
            this.ctrlCustom4.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom4.ConvertEnterToTab = true;
            this.ctrlCustom4.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Custom4", true));
            this.ctrlCustom4.Location = new System.Drawing.Point(521, 480);
            this.ctrlCustom4.Name = "ctrlCustom4";
            this.ctrlCustom4.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom4.TabIndex = 18;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustom4, visualTip60);
            // 
            // textBox3
            // 
            this.textBox3.BorderColor = System.Drawing.Color.LightGray;
            this.textBox3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox3.ConvertEnterToTab = true;
            this.textBox3.ConvertEnterToTabForDialogs = false;
            this.textBox3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Fax", true));
            this.textBox3.Location = new System.Drawing.Point(158, 275);
            this.textBox3.Name = "textBox3";
            this.textBox3.Size = new System.Drawing.Size(187, 20);
            this.textBox3.TabIndex = 6;
            this.visualTipProvider1.SetVisualTip(this.textBox3, visualTip61);
            // 
            // ctrlLblCustom4
            // 
            this.ctrlLblCustom4.AutoEllipsis = true;
            this.ctrlLblCustom4.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "CustomerCustomName4", true));
            this.ctrlLblCustom4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom4.Location = new System.Drawing.Point(393, 483);
            this.ctrlLblCustom4.Name = "ctrlLblCustom4";
            this.ctrlLblCustom4.Size = new System.Drawing.Size(111, 15);
            this.ctrlLblCustom4.TabIndex = 261;
            this.ctrlLblCustom4.Text = "12345678901234567890";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCustom4, visualTip62);
            // 
            // lblDiscount
            // 
            this.lblDiscount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDiscount.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblDiscount.Location = new System.Drawing.Point(394, 254);
            this.lblDiscount.Name = "lblDiscount";
            this.lblDiscount.Size = new System.Drawing.Size(125, 15);
            this.lblDiscount.TabIndex = 234;
            this.lblDiscount.Text = "Discount";
            visualTip63.Text = "This is the default discount that you will apply on orders for this customer.";
            this.visualTipProvider1.SetVisualTip(this.lblDiscount, visualTip63);
            // 
            // ctrlDiscount
            // 
            this.ctrlDiscount.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlDiscount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlDiscount.ConvertEnterToTab = true;
            this.ctrlDiscount.ConvertEnterToTabForDialogs = false;
            this.ctrlDiscount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.customerBindingSource, "Discount", true));
            this.ctrlDiscount.Location = new System.Drawing.Point(522, 251);
            this.ctrlDiscount.Name = "ctrlDiscount";
            this.ctrlDiscount.Nullable = false;
            this.ctrlDiscount.Size = new System.Drawing.Size(187, 20);
            this.ctrlDiscount.TabIndex = 10;
            this.ctrlDiscount.Text = "0 %";
            this.ctrlDiscount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.ctrlDiscount.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.visualTipProvider1.SetVisualTip(this.ctrlDiscount, visualTip64);
            // 
            // lblPricingScheme
            // 
            this.lblPricingScheme.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPricingScheme.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblPricingScheme.Location = new System.Drawing.Point(394, 228);
            this.lblPricingScheme.Name = "lblPricingScheme";
            this.lblPricingScheme.Size = new System.Drawing.Size(125, 15);
            this.lblPricingScheme.TabIndex = 235;
            this.lblPricingScheme.Text = "Pricing / Currency";
            visualTip65.Text = "This is the default pricing scheme (including the currency) to be charged for thi" +
                "s customer\'s orders.";
            this.visualTipProvider1.SetVisualTip(this.lblPricingScheme, visualTip65);
            // 
            // ctrlAddress1
            // 
            this.ctrlAddress1.Address1 = null;
            this.ctrlAddress1.Address2 = null;
            this.ctrlAddress1.AddressName = null;
            this.ctrlAddress1.AddressRemarks = null;
            this.ctrlAddress1.AddressType = null;
            this.ctrlAddress1.BackColor = System.Drawing.Color.White;
            this.ctrlAddress1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlAddress1.City = null;
            this.ctrlAddress1.Country = null;
            this.ctrlAddress1.DataBindings.Add(new System.Windows.Forms.Binding("Address2", this.customerBindingSource, "Address2", true));
            this.ctrlAddress1.DataBindings.Add(new System.Windows.Forms.Binding("AddressRemarks", this.customerBindingSource, "AddressRemarks", true));
            this.ctrlAddress1.DataBindings.Add(new System.Windows.Forms.Binding("City", this.customerBindingSource, "City", true));
            this.ctrlAddress1.DataBindings.Add(new System.Windows.Forms.Binding("Country", this.customerBindingSource, "Country", true));
            this.ctrlAddress1.DataBindings.Add(new System.Windows.Forms.Binding("PostalCode", this.customerBindingSource, "PostalCode", true));
            this.ctrlAddress1.DataBindings.Add(new System.Windows.Forms.Binding("State", this.customerBindingSource, "State", true));
            this.ctrlAddress1.DataBindings.Add(new System.Windows.Forms.Binding("Address1", this.customerBindingSource, "Address1", true));
            this.ctrlAddress1.DataBindings.Add(new System.Windows.Forms.Binding("AddressType", this.customerBindingSource, "AddressType", true));
            this.ctrlAddress1.HasAddressRemarks = true;
            this.ctrlAddress1.HasAddressType = true;
            this.ctrlAddress1.Location = new System.Drawing.Point(397, 70);
            this.ctrlAddress1.Name = "ctrlAddress1";
            this.ctrlAddress1.PostalCode = null;
            this.ctrlAddress1.Size = new System.Drawing.Size(312, 96);
            this.ctrlAddress1.State = null;
            this.ctrlAddress1.TabIndex = 3;
            moduleTheme1.LabelTitleColor = System.Drawing.Color.Empty;
            this.ctrlAddress1.Theme = moduleTheme1;
            this.visualTipProvider1.SetVisualTip(this.ctrlAddress1, visualTip66);
            // 
            // label60
            // 
            this.label60.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label60.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label60.Location = new System.Drawing.Point(30, 228);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(125, 15);
            this.label60.TabIndex = 236;
            this.label60.Text = "Name";
            visualTip67.Text = "This is the contact person for the customer.";
            this.visualTipProvider1.SetVisualTip(this.label60, visualTip67);
            // 
            // ctrlPricingScheme
            // 
            this.ctrlPricingScheme.AutoAdjustItemHeight = false;
            this.ctrlPricingScheme.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ctrlPricingScheme.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctrlPricingScheme.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlPricingScheme.ConvertEnterToTabForDialogs = false;
            this.ctrlPricingScheme.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.customerBindingSource, "DefaultPricingSchemeId", true));
            this.ctrlPricingScheme.DataSource = this.pricingSchemeCacheListBindingSource;
            this.ctrlPricingScheme.DisplayAllForNull = false;
            this.ctrlPricingScheme.DisplayMember = "Name";
            this.ctrlPricingScheme.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlPricingScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlPricingScheme.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.PricingScheme;
            this.ctrlPricingScheme.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlPricingScheme.FormattingEnabled = true;
            this.ctrlPricingScheme.HasAddNew = true;
            this.ctrlPricingScheme.Location = new System.Drawing.Point(522, 225);
            this.ctrlPricingScheme.Name = "ctrlPricingScheme";
            this.ctrlPricingScheme.Nullable = true;
            this.ctrlPricingScheme.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlPricingScheme.SeparatorMargin = 1;
            this.ctrlPricingScheme.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlPricingScheme.SeparatorWidth = 1;
            this.ctrlPricingScheme.Size = new System.Drawing.Size(187, 21);
            this.ctrlPricingScheme.TabIndex = 9;
            this.ctrlPricingScheme.ValueMember = "PricingSchemeId";
            this.visualTipProvider1.SetVisualTip(this.ctrlPricingScheme, visualTip68);
            // 
            // pricingSchemeCacheListBindingSource
            // 
            this.pricingSchemeCacheListBindingSource.DataSource = typeof(PricingSchemeCacheList);
            // 
            // textBox17
            // 
            this.textBox17.BorderColor = System.Drawing.Color.LightGray;
            this.textBox17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox17.ConvertEnterToTab = true;
            this.textBox17.ConvertEnterToTabForDialogs = false;
            this.textBox17.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Email", true));
            this.textBox17.Location = new System.Drawing.Point(158, 300);
            this.textBox17.Name = "textBox17";
            this.textBox17.Size = new System.Drawing.Size(187, 20);
            this.textBox17.TabIndex = 7;
            this.visualTipProvider1.SetVisualTip(this.textBox17, visualTip69);
            // 
            // ctrlOrderTaxCode
            // 
            this.ctrlOrderTaxCode.AutoAdjustItemHeight = false;
            this.ctrlOrderTaxCode.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ctrlOrderTaxCode.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctrlOrderTaxCode.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlOrderTaxCode.ConvertEnterToTabForDialogs = false;
            this.ctrlOrderTaxCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.customerBindingSource, "DefaultOrderTaxCodeId", true));
            this.ctrlOrderTaxCode.DataSource = this.orderTaxCodeCacheListBindingSource;
            this.ctrlOrderTaxCode.DisplayAllForNull = false;
            this.ctrlOrderTaxCode.DisplayMember = "Name";
            this.ctrlOrderTaxCode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlOrderTaxCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlOrderTaxCode.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.OrderTaxCode;
            this.ctrlOrderTaxCode.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlOrderTaxCode.FormattingEnabled = true;
            this.ctrlOrderTaxCode.HasAddNew = true;
            this.ctrlOrderTaxCode.Location = new System.Drawing.Point(522, 302);
            this.ctrlOrderTaxCode.Name = "ctrlOrderTaxCode";
            this.ctrlOrderTaxCode.Nullable = true;
            this.ctrlOrderTaxCode.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlOrderTaxCode.SeparatorMargin = 1;
            this.ctrlOrderTaxCode.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlOrderTaxCode.SeparatorWidth = 1;
            this.ctrlOrderTaxCode.Size = new System.Drawing.Size(187, 21);
            this.ctrlOrderTaxCode.TabIndex = 12;
            this.ctrlOrderTaxCode.ValueMember = "OrderTaxCodeId";
            this.visualTipProvider1.SetVisualTip(this.ctrlOrderTaxCode, visualTip70);
            // 
            // orderTaxCodeCacheListBindingSource
            // 
            this.orderTaxCodeCacheListBindingSource.DataSource = typeof(OrderTaxCodeCacheList);
            // 
            // textBox18
            // 
            this.textBox18.BorderColor = System.Drawing.Color.LightGray;
            this.textBox18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textBox18.ConvertEnterToTab = true;
            this.textBox18.ConvertEnterToTabForDialogs = false;
            this.textBox18.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "ContactName", true));
            this.textBox18.Location = new System.Drawing.Point(158, 225);
            this.textBox18.Name = "textBox18";
            this.textBox18.Size = new System.Drawing.Size(187, 20);
            this.textBox18.TabIndex = 4;
            this.textBox18.Text = "Jordan";
            this.visualTipProvider1.SetVisualTip(this.textBox18, visualTip71);
            // 
            // ctrlPaymentTerms
            // 
            this.ctrlPaymentTerms.AutoAdjustItemHeight = false;
            this.ctrlPaymentTerms.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.ctrlPaymentTerms.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctrlPaymentTerms.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlPaymentTerms.ConvertEnterToTabForDialogs = false;
            this.ctrlPaymentTerms.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.customerBindingSource, "DefaultPaymentTermsId", true));
            this.ctrlPaymentTerms.DataSource = this.paymentTermsCacheListBindingSource;
            this.ctrlPaymentTerms.DisplayAllForNull = false;
            this.ctrlPaymentTerms.DisplayMember = "Name";
            this.ctrlPaymentTerms.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlPaymentTerms.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlPaymentTerms.EntityType = Renrenex.Rapid.Base.EnumEntities.Enum.PaymentTerms;
            this.ctrlPaymentTerms.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlPaymentTerms.FormattingEnabled = true;
            this.ctrlPaymentTerms.HasAddNew = true;
            this.ctrlPaymentTerms.Location = new System.Drawing.Point(522, 276);
            this.ctrlPaymentTerms.Name = "ctrlPaymentTerms";
            this.ctrlPaymentTerms.Nullable = true;
            this.ctrlPaymentTerms.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlPaymentTerms.SeparatorMargin = 1;
            this.ctrlPaymentTerms.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlPaymentTerms.SeparatorWidth = 1;
            this.ctrlPaymentTerms.Size = new System.Drawing.Size(187, 21);
            this.ctrlPaymentTerms.TabIndex = 11;
            this.ctrlPaymentTerms.ValueMember = "PaymentTermsId";
            this.visualTipProvider1.SetVisualTip(this.ctrlPaymentTerms, visualTip72);
            // 
            // paymentTermsCacheListBindingSource
            // 
            this.paymentTermsCacheListBindingSource.DataSource = typeof(PaymentTermsCacheList);
            // 
            // label58
            // 
            this.label58.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label58.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label58.Location = new System.Drawing.Point(30, 73);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(125, 15);
            this.label58.TabIndex = 240;
            this.label58.Text = "Balance";
            visualTip73.Text = "This is the remaining balance that this customer owes you.";
            this.visualTipProvider1.SetVisualTip(this.label58, visualTip73);
            // 
            // ctrlCustom3
            // 
            this.ctrlCustom3.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom3.ConvertEnterToTab = true;
            this.ctrlCustom3.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Custom3", true));
            this.ctrlCustom3.Location = new System.Drawing.Point(521, 455);
            this.ctrlCustom3.Name = "ctrlCustom3";
            this.ctrlCustom3.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom3.TabIndex = 17;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustom3, visualTip74);
            // 
            // ctrlTaxExemptNo
            // 
            this.ctrlTaxExemptNo.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlTaxExemptNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlTaxExemptNo.ConvertEnterToTab = true;
            this.ctrlTaxExemptNo.ConvertEnterToTabForDialogs = false;
            this.ctrlTaxExemptNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "VendorPermitNumber", true));
            this.ctrlTaxExemptNo.Location = new System.Drawing.Point(522, 328);
            this.ctrlTaxExemptNo.Margin = new System.Windows.Forms.Padding(5);
            this.ctrlTaxExemptNo.Name = "ctrlTaxExemptNo";
            this.ctrlTaxExemptNo.Size = new System.Drawing.Size(187, 20);
            this.ctrlTaxExemptNo.TabIndex = 13;
            this.visualTipProvider1.SetVisualTip(this.ctrlTaxExemptNo, visualTip75);
            // 
            // ctrlLblCustom3
            // 
            this.ctrlLblCustom3.AutoEllipsis = true;
            this.ctrlLblCustom3.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "CustomerCustomName3", true));
            this.ctrlLblCustom3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom3.Location = new System.Drawing.Point(393, 458);
            this.ctrlLblCustom3.Name = "ctrlLblCustom3";
            this.ctrlLblCustom3.Size = new System.Drawing.Size(111, 15);
            this.ctrlLblCustom3.TabIndex = 256;
            this.ctrlLblCustom3.Text = "12345678901234567890";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCustom3, visualTip76);
            // 
            // lblTaxExemptNo
            // 
            this.lblTaxExemptNo.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxExemptNo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblTaxExemptNo.Location = new System.Drawing.Point(394, 331);
            this.lblTaxExemptNo.Name = "lblTaxExemptNo";
            this.lblTaxExemptNo.Size = new System.Drawing.Size(125, 15);
            this.lblTaxExemptNo.TabIndex = 244;
            this.lblTaxExemptNo.Text = "Tax Exempt #";
            visualTip77.Text = "This is the tax exempt number for this customer (if applicable).";
            this.visualTipProvider1.SetVisualTip(this.lblTaxExemptNo, visualTip77);
            // 
            // ctrlCustom2
            // 
            this.ctrlCustom2.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom2.ConvertEnterToTab = true;
            this.ctrlCustom2.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Custom2", true));
            this.ctrlCustom2.Location = new System.Drawing.Point(521, 430);
            this.ctrlCustom2.Name = "ctrlCustom2";
            this.ctrlCustom2.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom2.TabIndex = 16;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustom2, visualTip78);
            // 
            // lblOrderTaxCode
            // 
            this.lblOrderTaxCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblOrderTaxCode.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblOrderTaxCode.Location = new System.Drawing.Point(394, 305);
            this.lblOrderTaxCode.Name = "lblOrderTaxCode";
            this.lblOrderTaxCode.Size = new System.Drawing.Size(125, 15);
            this.lblOrderTaxCode.TabIndex = 248;
            this.lblOrderTaxCode.Text = "Taxing Scheme";
            visualTip79.Text = "This is the default type of tax to be charged for this customer.";
            this.visualTipProvider1.SetVisualTip(this.lblOrderTaxCode, visualTip79);
            // 
            // ctrlLblCustom2
            // 
            this.ctrlLblCustom2.AutoEllipsis = true;
            this.ctrlLblCustom2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "CustomerCustomName2", true));
            this.ctrlLblCustom2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom2.Location = new System.Drawing.Point(393, 433);
            this.ctrlLblCustom2.Name = "ctrlLblCustom2";
            this.ctrlLblCustom2.Size = new System.Drawing.Size(111, 15);
            this.ctrlLblCustom2.TabIndex = 254;
            this.ctrlLblCustom2.Text = "12345678901234567890";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCustom2, visualTip80);
            // 
            // lblPaymentTerms
            // 
            this.lblPaymentTerms.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPaymentTerms.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.lblPaymentTerms.Location = new System.Drawing.Point(394, 279);
            this.lblPaymentTerms.Name = "lblPaymentTerms";
            this.lblPaymentTerms.Size = new System.Drawing.Size(125, 15);
            this.lblPaymentTerms.TabIndex = 251;
            this.lblPaymentTerms.Text = "Payment Terms";
            visualTip81.Text = "This is the default payment terms to be used for this customer.";
            this.visualTipProvider1.SetVisualTip(this.lblPaymentTerms, visualTip81);
            // 
            // ctrlCustom1
            // 
            this.ctrlCustom1.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom1.ConvertEnterToTab = true;
            this.ctrlCustom1.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Custom1", true));
            this.ctrlCustom1.Location = new System.Drawing.Point(521, 405);
            this.ctrlCustom1.Name = "ctrlCustom1";
            this.ctrlCustom1.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom1.TabIndex = 15;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustom1, visualTip82);
            // 
            // ctrlLblCustom1
            // 
            this.ctrlLblCustom1.AutoEllipsis = true;
            this.ctrlLblCustom1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "CustomerCustomName1", true));
            this.ctrlLblCustom1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom1.Location = new System.Drawing.Point(393, 408);
            this.ctrlLblCustom1.Name = "ctrlLblCustom1";
            this.ctrlLblCustom1.Size = new System.Drawing.Size(111, 15);
            this.ctrlLblCustom1.TabIndex = 252;
            this.ctrlLblCustom1.Text = "12345678901234567890";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCustom1, visualTip83);
            // 
            // tabPage4
            // 
            this.tabPage4.BackColor = System.Drawing.Color.White;
            this.tabPage4.Controls.Add(this.ctrlDefaultLocation);
            this.tabPage4.Controls.Add(this.label1);
            this.tabPage4.Controls.Add(this.label8);
            this.tabPage4.Controls.Add(this.ctrlPaymentMethod);
            this.tabPage4.Controls.Add(this.ctrlCarrier);
            this.tabPage4.Controls.Add(this.lblCustomInfoHeaderExtraInfo);
            this.tabPage4.Controls.Add(this.label9);
            this.tabPage4.Controls.Add(this.label10);
            this.tabPage4.Controls.Add(this.label5);
            this.tabPage4.Controls.Add(this.ctrlCustom10);
            this.tabPage4.Controls.Add(this.ctrlCCardSecurityNum);
            this.tabPage4.Controls.Add(this.label30);
            this.tabPage4.Controls.Add(this.label4);
            this.tabPage4.Controls.Add(this.ctrlLblCustom10);
            this.tabPage4.Controls.Add(this.label3);
            this.tabPage4.Controls.Add(this.label29);
            this.tabPage4.Controls.Add(this.ctrlLblCustom6);
            this.tabPage4.Controls.Add(this.ctrlCustom9);
            this.tabPage4.Controls.Add(this.label2);
            this.tabPage4.Controls.Add(this.ctrlDefaultSalesRep);
            this.tabPage4.Controls.Add(this.ctrlCustom6);
            this.tabPage4.Controls.Add(this.ctrlLblCustom9);
            this.tabPage4.Controls.Add(this.ctrlCCardExpDate);
            this.tabPage4.Controls.Add(this.ctrlLblCustom7);
            this.tabPage4.Controls.Add(this.ctrlCustom8);
            this.tabPage4.Controls.Add(this.ctrlCCardNum);
            this.tabPage4.Controls.Add(this.ctrlLblCustom8);
            this.tabPage4.Controls.Add(this.ctrlCustom7);
            this.tabPage4.Controls.Add(this.ctrlCCardType);
            this.tabPage4.ImageKey = "010130_OrganizerH.png";
            this.tabPage4.Location = new System.Drawing.Point(4, 4);
            this.tabPage4.Name = "tabPage4";
            this.tabPage4.Size = new System.Drawing.Size(742, 567);
            this.tabPage4.TabFont = null;
            this.tabPage4.TabIndex = 3;
            this.tabPage4.TabTextAlignment = null;
            this.tabPage4.TabWidth = null;
            this.tabPage4.Text = "Extra Info";
            this.tabPage4.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.tabPage4, visualTip84);
            // 
            // ctrlDefaultLocation
            // 
            this.ctrlDefaultLocation.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlDefaultLocation.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.customerBindingSource, "DefaultLocationId", true));
            this.ctrlDefaultLocation.EditingControlDataGridView = null;
            this.ctrlDefaultLocation.EditingControlFormattedValue = "";
            this.ctrlDefaultLocation.EditingControlRowIndex = 0;
            this.ctrlDefaultLocation.EditingControlValueChanged = true;
            this.ctrlDefaultLocation.HorizontalOffset = -1;
            this.ctrlDefaultLocation.ItemSource = Renrenex.Rapid.Base.CtrlDropdownHostLocation.RelatedItemSource.DataGridViewDataBoundObject;
            this.ctrlDefaultLocation.ItemSourceProperty = "";
            this.ctrlDefaultLocation.Location = new System.Drawing.Point(158, 45);
            this.ctrlDefaultLocation.Margin = new System.Windows.Forms.Padding(1);
            this.ctrlDefaultLocation.Name = "ctrlDefaultLocation";
            this.ctrlDefaultLocation.Padding = new System.Windows.Forms.Padding(1);
            this.ctrlDefaultLocation.ShowDropdownOnEntry = false;
            this.ctrlDefaultLocation.Size = new System.Drawing.Size(187, 21);
            this.ctrlDefaultLocation.TabIndex = 0;
            this.ctrlDefaultLocation.TextColor = System.Drawing.SystemColors.WindowText;
            this.ctrlDefaultLocation.TextFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlDefaultLocation.Value = "";
            this.ctrlDefaultLocation.VerticalOffset = 0;
            this.visualTipProvider1.SetVisualTip(this.ctrlDefaultLocation, visualTip85);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label1.Location = new System.Drawing.Point(30, 98);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(125, 15);
            this.label1.TabIndex = 348;
            this.label1.Text = "Carrier";
            visualTip86.Text = "This is the shipping carrier that this customer prefers to use.";
            this.visualTipProvider1.SetVisualTip(this.label1, visualTip86);
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label8.Location = new System.Drawing.Point(30, 123);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 15);
            this.label8.TabIndex = 349;
            this.label8.Text = "Payment Method";
            visualTip87.Text = "This is the payment method that this customer prefers to use.";
            this.visualTipProvider1.SetVisualTip(this.label8, visualTip87);
            // 
            // ctrlPaymentMethod
            // 
            this.ctrlPaymentMethod.AutoAdjustItemHeight = false;
            this.ctrlPaymentMethod.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctrlPaymentMethod.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlPaymentMethod.ConvertEnterToTabForDialogs = false;
            this.ctrlPaymentMethod.Coordinator = null;
            this.ctrlPaymentMethod.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "DefaultPaymentMethod", true));
            this.ctrlPaymentMethod.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlPaymentMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlPaymentMethod.Location = new System.Drawing.Point(158, 120);
            this.ctrlPaymentMethod.Mode = Renrenex.Rapid.Base.CaseConversionModes.None;
            this.ctrlPaymentMethod.Name = "ctrlPaymentMethod";
            this.ctrlPaymentMethod.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlPaymentMethod.SeparatorMargin = 1;
            this.ctrlPaymentMethod.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlPaymentMethod.SeparatorWidth = 1;
            this.ctrlPaymentMethod.Size = new System.Drawing.Size(187, 21);
            this.ctrlPaymentMethod.TabIndex = 3;
            this.visualTipProvider1.SetVisualTip(this.ctrlPaymentMethod, visualTip88);
            // 
            // ctrlCarrier
            // 
            this.ctrlCarrier.AutoAdjustItemHeight = false;
            this.ctrlCarrier.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctrlCarrier.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCarrier.ConvertEnterToTabForDialogs = false;
            this.ctrlCarrier.Coordinator = null;
            this.ctrlCarrier.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "DefaultCarrier", true));
            this.ctrlCarrier.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlCarrier.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCarrier.Location = new System.Drawing.Point(158, 95);
            this.ctrlCarrier.Mode = Renrenex.Rapid.Base.CaseConversionModes.None;
            this.ctrlCarrier.Name = "ctrlCarrier";
            this.ctrlCarrier.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlCarrier.SeparatorMargin = 1;
            this.ctrlCarrier.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlCarrier.SeparatorWidth = 1;
            this.ctrlCarrier.Size = new System.Drawing.Size(187, 21);
            this.ctrlCarrier.TabIndex = 2;
            this.visualTipProvider1.SetVisualTip(this.ctrlCarrier, visualTip89);
            // 
            // lblCustomInfoHeaderExtraInfo
            // 
            this.lblCustomInfoHeaderExtraInfo.AutoSize = true;
            this.lblCustomInfoHeaderExtraInfo.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.lblCustomInfoHeaderExtraInfo.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.lblCustomInfoHeaderExtraInfo.Location = new System.Drawing.Point(26, 379);
            this.lblCustomInfoHeaderExtraInfo.Name = "lblCustomInfoHeaderExtraInfo";
            this.lblCustomInfoHeaderExtraInfo.Size = new System.Drawing.Size(100, 21);
            this.lblCustomInfoHeaderExtraInfo.TabIndex = 345;
            this.lblCustomInfoHeaderExtraInfo.Text = "Custom Info";
            visualTip90.Font = new System.Drawing.Font("Arial", 9F);
            visualTip90.Text = "A few customizable fields you have set up for customers.  You can change these t" +
                "hrough Company Settings.";
            this.visualTipProvider1.SetVisualTip(this.lblCustomInfoHeaderExtraInfo, visualTip90);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.label9.Location = new System.Drawing.Point(26, 199);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(93, 21);
            this.label9.TabIndex = 344;
            this.label9.Text = "Credit Card";
            visualTip91.Font = new System.Drawing.Font("Arial", 9F);
            visualTip91.Text = "Credit card information on file for this customer.";
            this.visualTipProvider1.SetVisualTip(this.label9, visualTip91);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Tahoma", 12.75F);
            this.label10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(121)))), ((int)(((byte)(191)))), ((int)(((byte)(0)))));
            this.label10.Location = new System.Drawing.Point(26, 19);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(97, 21);
            this.label10.TabIndex = 343;
            this.label10.Text = "Preferences";
            visualTip92.Font = new System.Drawing.Font("Arial", 9F);
            visualTip92.Text = "Some extra preferences about how this customer usually does business.";
            this.visualTipProvider1.SetVisualTip(this.label10, visualTip92);
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label5.Location = new System.Drawing.Point(30, 303);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(125, 15);
            this.label5.TabIndex = 242;
            this.label5.Text = "Card Security Code";
            visualTip93.Text = "This is the customer\'s credit card\'s security code that is printed at the back o" +
                "f the credit card for additional security purposes.";
            this.visualTipProvider1.SetVisualTip(this.label5, visualTip93);
            // 
            // ctrlCustom10
            // 
            this.ctrlCustom10.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom10.ConvertEnterToTab = true;
            this.ctrlCustom10.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Custom10", true));
            this.ctrlCustom10.Location = new System.Drawing.Point(158, 505);
            this.ctrlCustom10.Name = "ctrlCustom10";
            this.ctrlCustom10.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom10.TabIndex = 12;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustom10, visualTip94);
            // 
            // ctrlCCardSecurityNum
            // 
            this.ctrlCCardSecurityNum.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCCardSecurityNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCCardSecurityNum.ConvertEnterToTab = true;
            this.ctrlCCardSecurityNum.ConvertEnterToTabForDialogs = false;
            this.ctrlCCardSecurityNum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "CCardSecurityNum", true));
            this.ctrlCCardSecurityNum.Location = new System.Drawing.Point(158, 300);
            this.ctrlCCardSecurityNum.Name = "ctrlCCardSecurityNum";
            this.ctrlCCardSecurityNum.Size = new System.Drawing.Size(80, 20);
            this.ctrlCCardSecurityNum.TabIndex = 7;
            this.visualTipProvider1.SetVisualTip(this.ctrlCCardSecurityNum, visualTip95);
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label30.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label30.Location = new System.Drawing.Point(30, 48);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(125, 15);
            this.label30.TabIndex = 230;
            this.label30.Text = "Default Location";
            visualTip96.Text = "This customer\'s orders will deduct inventory from this location.";
            this.visualTipProvider1.SetVisualTip(this.label30, visualTip96);
            // 
            // label4
            // 
            this.label4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label4.Location = new System.Drawing.Point(30, 278);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(125, 15);
            this.label4.TabIndex = 241;
            this.label4.Text = "Expiration Date";
            visualTip97.Text = "This is the expiration date on the customer\'s credit card.";
            this.visualTipProvider1.SetVisualTip(this.label4, visualTip97);
            // 
            // ctrlLblCustom10
            // 
            this.ctrlLblCustom10.AutoEllipsis = true;
            this.ctrlLblCustom10.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "CustomerCustomName10", true));
            this.ctrlLblCustom10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom10.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom10.Location = new System.Drawing.Point(30, 508);
            this.ctrlLblCustom10.Name = "ctrlLblCustom10";
            this.ctrlLblCustom10.Size = new System.Drawing.Size(111, 15);
            this.ctrlLblCustom10.TabIndex = 342;
            this.ctrlLblCustom10.Text = "12345678901234567890";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCustom10, visualTip98);
            // 
            // label3
            // 
            this.label3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label3.Location = new System.Drawing.Point(30, 253);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(125, 15);
            this.label3.TabIndex = 240;
            this.label3.Text = "Card Number";
            visualTip99.Text = "This is the customer\'s credit card number.";
            this.visualTipProvider1.SetVisualTip(this.label3, visualTip99);
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label29.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label29.Location = new System.Drawing.Point(30, 73);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(125, 15);
            this.label29.TabIndex = 232;
            this.label29.Text = "Default Sales Rep";
            visualTip100.Text = "The default sales representative assigned to this customer.";
            this.visualTipProvider1.SetVisualTip(this.label29, visualTip100);
            // 
            // ctrlLblCustom6
            // 
            this.ctrlLblCustom6.AutoEllipsis = true;
            this.ctrlLblCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "CustomerCustomName6", true));
            this.ctrlLblCustom6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom6.Location = new System.Drawing.Point(30, 408);
            this.ctrlLblCustom6.Name = "ctrlLblCustom6";
            this.ctrlLblCustom6.Size = new System.Drawing.Size(111, 15);
            this.ctrlLblCustom6.TabIndex = 338;
            this.ctrlLblCustom6.Text = "12345678901234567890";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCustom6, visualTip101);
            // 
            // ctrlCustom9
            // 
            this.ctrlCustom9.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom9.ConvertEnterToTab = true;
            this.ctrlCustom9.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Custom9", true));
            this.ctrlCustom9.Location = new System.Drawing.Point(158, 480);
            this.ctrlCustom9.Name = "ctrlCustom9";
            this.ctrlCustom9.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom9.TabIndex = 11;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustom9, visualTip102);
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.label2.Location = new System.Drawing.Point(30, 228);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(125, 15);
            this.label2.TabIndex = 239;
            this.label2.Text = "Card Type";
            visualTip103.Text = "This is the type of credit card that the customer prefers to use.";
            this.visualTipProvider1.SetVisualTip(this.label2, visualTip103);
            // 
            // ctrlDefaultSalesRep
            // 
            this.ctrlDefaultSalesRep.AutoAdjustItemHeight = false;
            this.ctrlDefaultSalesRep.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.ctrlDefaultSalesRep.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlDefaultSalesRep.ConvertEnterToTabForDialogs = false;
            this.ctrlDefaultSalesRep.Coordinator = null;
            this.ctrlDefaultSalesRep.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "DefaultSalesRep", true));
            this.ctrlDefaultSalesRep.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlDefaultSalesRep.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlDefaultSalesRep.Location = new System.Drawing.Point(158, 70);
            this.ctrlDefaultSalesRep.Mode = Renrenex.Rapid.Base.CaseConversionModes.None;
            this.ctrlDefaultSalesRep.Name = "ctrlDefaultSalesRep";
            this.ctrlDefaultSalesRep.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlDefaultSalesRep.SeparatorMargin = 1;
            this.ctrlDefaultSalesRep.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlDefaultSalesRep.SeparatorWidth = 1;
            this.ctrlDefaultSalesRep.Size = new System.Drawing.Size(187, 21);
            this.ctrlDefaultSalesRep.TabIndex = 1;
            this.visualTipProvider1.SetVisualTip(this.ctrlDefaultSalesRep, visualTip104);
            // 
            // ctrlCustom6
            // 
            this.ctrlCustom6.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom6.ConvertEnterToTab = true;
            this.ctrlCustom6.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom6.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Custom6", true));
            this.ctrlCustom6.Location = new System.Drawing.Point(158, 405);
            this.ctrlCustom6.Name = "ctrlCustom6";
            this.ctrlCustom6.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom6.TabIndex = 8;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustom6, visualTip105);
            // 
            // ctrlLblCustom9
            // 
            this.ctrlLblCustom9.AutoEllipsis = true;
            this.ctrlLblCustom9.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "CustomerCustomName9", true));
            this.ctrlLblCustom9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom9.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom9.Location = new System.Drawing.Point(30, 483);
            this.ctrlLblCustom9.Name = "ctrlLblCustom9";
            this.ctrlLblCustom9.Size = new System.Drawing.Size(111, 15);
            this.ctrlLblCustom9.TabIndex = 341;
            this.ctrlLblCustom9.Text = "12345678901234567890";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCustom9, visualTip106);
            // 
            // ctrlCCardExpDate
            // 
            this.ctrlCCardExpDate.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCCardExpDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCCardExpDate.ConvertEnterToTab = true;
            this.ctrlCCardExpDate.ConvertEnterToTabForDialogs = false;
            this.ctrlCCardExpDate.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "CCardExpDate", true));
            this.ctrlCCardExpDate.Location = new System.Drawing.Point(158, 275);
            this.ctrlCCardExpDate.Name = "ctrlCCardExpDate";
            this.ctrlCCardExpDate.Size = new System.Drawing.Size(80, 20);
            this.ctrlCCardExpDate.TabIndex = 6;
            this.visualTipProvider1.SetVisualTip(this.ctrlCCardExpDate, visualTip107);
            // 
            // ctrlLblCustom7
            // 
            this.ctrlLblCustom7.AutoEllipsis = true;
            this.ctrlLblCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "CustomerCustomName7", true));
            this.ctrlLblCustom7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom7.Location = new System.Drawing.Point(30, 433);
            this.ctrlLblCustom7.Name = "ctrlLblCustom7";
            this.ctrlLblCustom7.Size = new System.Drawing.Size(111, 15);
            this.ctrlLblCustom7.TabIndex = 339;
            this.ctrlLblCustom7.Text = "12345678901234567890";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCustom7, visualTip108);
            // 
            // ctrlCustom8
            // 
            this.ctrlCustom8.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom8.ConvertEnterToTab = true;
            this.ctrlCustom8.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Custom8", true));
            this.ctrlCustom8.Location = new System.Drawing.Point(158, 455);
            this.ctrlCustom8.Name = "ctrlCustom8";
            this.ctrlCustom8.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom8.TabIndex = 10;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustom8, visualTip109);
            // 
            // ctrlCCardNum
            // 
            this.ctrlCCardNum.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCCardNum.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCCardNum.ConvertEnterToTab = true;
            this.ctrlCCardNum.ConvertEnterToTabForDialogs = false;
            this.ctrlCCardNum.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "CCardNum", true));
            this.ctrlCCardNum.Location = new System.Drawing.Point(158, 250);
            this.ctrlCCardNum.Name = "ctrlCCardNum";
            this.ctrlCCardNum.Size = new System.Drawing.Size(187, 20);
            this.ctrlCCardNum.TabIndex = 5;
            this.visualTipProvider1.SetVisualTip(this.ctrlCCardNum, visualTip110);
            // 
            // ctrlLblCustom8
            // 
            this.ctrlLblCustom8.AutoEllipsis = true;
            this.ctrlLblCustom8.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customFieldsBindingSource, "CustomerCustomName8", true));
            this.ctrlLblCustom8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ctrlLblCustom8.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlLblCustom8.Location = new System.Drawing.Point(30, 458);
            this.ctrlLblCustom8.Name = "ctrlLblCustom8";
            this.ctrlLblCustom8.Size = new System.Drawing.Size(111, 15);
            this.ctrlLblCustom8.TabIndex = 340;
            this.ctrlLblCustom8.Text = "12345678901234567890";
            this.visualTipProvider1.SetVisualTip(this.ctrlLblCustom8, visualTip111);
            // 
            // ctrlCustom7
            // 
            this.ctrlCustom7.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCustom7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ctrlCustom7.ConvertEnterToTab = true;
            this.ctrlCustom7.ConvertEnterToTabForDialogs = false;
            this.ctrlCustom7.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.customerBindingSource, "Custom7", true));
            this.ctrlCustom7.Location = new System.Drawing.Point(158, 430);
            this.ctrlCustom7.Name = "ctrlCustom7";
            this.ctrlCustom7.Size = new System.Drawing.Size(187, 20);
            this.ctrlCustom7.TabIndex = 9;
            this.visualTipProvider1.SetVisualTip(this.ctrlCustom7, visualTip112);
            // 
            // ctrlCCardType
            // 
            this.ctrlCCardType.AutoAdjustItemHeight = false;
            this.ctrlCCardType.BorderColor = System.Drawing.Color.LightGray;
            this.ctrlCCardType.ConvertEnterToTabForDialogs = false;
            this.ctrlCCardType.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.customerBindingSource, "CCardType", true));
            this.ctrlCCardType.DataSource = this.enumCCardTypeBindingSource;
            this.ctrlCCardType.DisplayMember = "DisplayText";
            this.ctrlCCardType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.ctrlCCardType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ctrlCCardType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ctrlCCardType.FormattingEnabled = true;
            this.ctrlCCardType.ItemType = null;
            this.ctrlCCardType.ItemTypeUniqueList = true;
            this.ctrlCCardType.Location = new System.Drawing.Point(158, 225);
            this.ctrlCCardType.Name = "ctrlCCardType";
            this.ctrlCCardType.Nullable = true;
            this.ctrlCCardType.SelectedNullableIntValue = null;
            this.ctrlCCardType.SeparatorColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.ctrlCCardType.SeparatorMargin = 1;
            this.ctrlCCardType.SeparatorStyle = System.Drawing.Drawing2D.DashStyle.Solid;
            this.ctrlCCardType.SeparatorWidth = 1;
            this.ctrlCCardType.Size = new System.Drawing.Size(187, 21);
            this.ctrlCCardType.TabIndex = 4;
            this.ctrlCCardType.ValueMember = "Value";
            this.visualTipProvider1.SetVisualTip(this.ctrlCCardType, visualTip113);
            // 
            // enumCCardTypeBindingSource
            // 
            this.enumCCardTypeBindingSource.DataSource = typeof(Renrenex.Rapid.Base.EnumDisplay);
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.White;
            this.tabPage2.Controls.Add(this.dataGridView2);
            this.tabPage2.ImageKey = "(none)";
            this.tabPage2.Location = new System.Drawing.Point(4, 4);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(742, 567);
            this.tabPage2.TabFont = null;
            this.tabPage2.TabIndex = 1;
            this.tabPage2.TabTextAlignment = null;
            this.tabPage2.TabWidth = null;
            this.tabPage2.Text = "Order History";
            this.tabPage2.UseVisualStyleBackColor = true;
            this.visualTipProvider1.SetVisualTip(this.tabPage2, visualTip114);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridView2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.dataGridView2.AutoGenerateColumns = false;
            this.dataGridView2.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.DisplayedCells;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(242)))), ((int)(((byte)(217)))));
            this.dataGridView2.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dataGridView2.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            dataGridViewCellStyle6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridView2.ColumnHeadersHeight = 35;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.orderNumberDataGridViewTextBoxColumn,
            this.orderDateDataGridViewTextBoxColumn,
            this.orderStatusDataGridViewTextBoxColumn,
            this.Total,
            this.amountPaidDataGridViewTextBoxColumn,
            this.Balance});
            this.dataGridView2.ColumnSettingsManager = null;
            this.dataGridView2.ColumnSettingsTableName = "SO_Customer_OrderHistory";
            this.dataGridView2.CustomActive = true;
            this.dataGridView2.CustomReadOnly = true;
            this.dataGridView2.DataSource = this.customerSalesOrderListBindingSource;
            this.dataGridView2.EnableHeadersVisualStyles = false;
            this.dataGridView2.GridColor = System.Drawing.Color.DarkGray;
            this.dataGridView2.Location = new System.Drawing.Point(26, 24);
            this.dataGridView2.LossSelectionOnUnfocus = false;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(136)))), ((int)(((byte)(198)))), ((int)(((byte)(237)))));
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.RowHeadersWidth = 25;
            this.dataGridView2.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.dataGridView2.RowsDefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView2.ShowGridBorder = true;
            this.dataGridView2.Size = new System.Drawing.Size(691, 519);
            this.dataGridView2.StandardTab = true;
            this.dataGridView2.TabIndex = 0;
            this.visualTipProvider1.SetVisualTip(this.dataGridView2, visualTip115);
            this.dataGridView2.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView2_CellDoubleClick);
            // 
            // orderNumberDataGridViewTextBoxColumn
            // 
            this.orderNumberDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.orderNumberDataGridViewTextBoxColumn.DataPropertyName = "OrderNumber";
            this.orderNumberDataGridViewTextBoxColumn.HeaderText = "Order #";
            this.orderNumberDataGridViewTextBoxColumn.Name = "orderNumberDataGridViewTextBoxColumn";
            this.orderNumberDataGridViewTextBoxColumn.ReadOnly = true;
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
            this.orderStatusDataGridViewTextBoxColumn.DataPropertyName = "StrOrderStatus";
            this.orderStatusDataGridViewTextBoxColumn.HeaderText = "Status";
            this.orderStatusDataGridViewTextBoxColumn.Name = "orderStatusDataGridViewTextBoxColumn";
            this.orderStatusDataGridViewTextBoxColumn.ReadOnly = true;
            // 
            // Total
            // 
            this.Total.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Total.DataPropertyName = "CurrencyTotal";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Total.DefaultCellStyle = dataGridViewCellStyle9;
            this.Total.HeaderText = "Total";
            this.Total.Name = "Total";
            this.Total.ReadOnly = true;
            this.Total.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // amountPaidDataGridViewTextBoxColumn
            // 
            this.amountPaidDataGridViewTextBoxColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.amountPaidDataGridViewTextBoxColumn.DataPropertyName = "CurrencyAmountPaid";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.amountPaidDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle10;
            this.amountPaidDataGridViewTextBoxColumn.HeaderText = "Paid";
            this.amountPaidDataGridViewTextBoxColumn.Name = "amountPaidDataGridViewTextBoxColumn";
            this.amountPaidDataGridViewTextBoxColumn.ReadOnly = true;
            this.amountPaidDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // Balance
            // 
            this.Balance.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Balance.DataPropertyName = "CurrencyBalance";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Balance.DefaultCellStyle = dataGridViewCellStyle11;
            this.Balance.HeaderText = "Balance";
            this.Balance.Name = "Balance";
            this.Balance.ReadOnly = true;
            this.Balance.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // customerSalesOrderListBindingSource
            // 
            this.customerSalesOrderListBindingSource.DataSource = typeof(CustomerSalesOrder);
            // 
            // customerAddressBindingSource
            // 
            this.customerAddressBindingSource.DataSource = typeof(CustomerAddress);
            // 
            // visualTipProvider1
            // 
            this.visualTipProvider1.Opacity = 0.95D;
            visualTipOfficeRenderer1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(255)))), ((int)(((byte)(182)))));
            visualTipOfficeRenderer1.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(252)))), ((int)(((byte)(129)))));
            visualTipOfficeRenderer1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(166)))), ((int)(((byte)(216)))), ((int)(((byte)(57)))));
            this.visualTipProvider1.Renderer = visualTipOfficeRenderer1;
            this.visualTipProvider1.Shadow = Skybound.VisualTips.VisualTipShadow.Office;
            // 
            // duplicatePOToolStripMenuItem1
            // 
            this.duplicatePOToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.duplicatePOToolStripMenuItem1.Name = "duplicatePOToolStripMenuItem1";
            this.duplicatePOToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.duplicatePOToolStripMenuItem1.Text = "Copy SO";
            this.visualTipProvider1.SetVisualTip(this.duplicatePOToolStripMenuItem1, visualTip116);
            // 
            // createSOToolStripMenuItem1
            // 
            this.createSOToolStripMenuItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.createSOToolStripMenuItem1.Name = "createSOToolStripMenuItem1";
            this.createSOToolStripMenuItem1.Size = new System.Drawing.Size(184, 22);
            this.createSOToolStripMenuItem1.Text = "Create PO";
            this.visualTipProvider1.SetVisualTip(this.createSOToolStripMenuItem1, visualTip117);
            // 
            // createDropshipPOToolStripMenuItem
            // 
            this.createDropshipPOToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.createDropshipPOToolStripMenuItem.Name = "createDropshipPOToolStripMenuItem";
            this.createDropshipPOToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.createDropshipPOToolStripMenuItem.Text = "Create Dropship PO";
            this.visualTipProvider1.SetVisualTip(this.createDropshipPOToolStripMenuItem, visualTip118);
            // 
            // createWorkOrderToolStripMenuItem
            // 
            this.createWorkOrderToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.createWorkOrderToolStripMenuItem.Name = "createWorkOrderToolStripMenuItem";
            this.createWorkOrderToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.createWorkOrderToolStripMenuItem.Text = "Create &Work Order";
            this.visualTipProvider1.SetVisualTip(this.createWorkOrderToolStripMenuItem, visualTip119);
            // 
            // splitOrderByPickedInCopyToolStripMenuItem
            // 
            this.splitOrderByPickedInCopyToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(90)))), ((int)(((byte)(90)))), ((int)(((byte)(90)))));
            this.splitOrderByPickedInCopyToolStripMenuItem.Name = "splitOrderByPickedInCopyToolStripMenuItem";
            this.splitOrderByPickedInCopyToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.splitOrderByPickedInCopyToolStripMenuItem.Text = "&Split Order by Picked";
            this.visualTipProvider1.SetVisualTip(this.splitOrderByPickedInCopyToolStripMenuItem, visualTip120);
            // 
            // errorProvider1
            // 
            this.errorProvider1.BlinkStyle = System.Windows.Forms.ErrorBlinkStyle.NeverBlink;
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.DataSource = this.customerBindingSource;
            this.errorProvider1.Icon = ((System.Drawing.Icon)(resources.GetObject("errorProvider1.Icon")));
            // 
            // CtrlCustomerForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.Controls.Add(this.ctrlToptoolbarSplitPanel);
            this.Name = "CtrlCustomerForm";
            this.Size = new System.Drawing.Size(750, 625);
            this.visualTipProvider1.SetVisualTip(this, visualTip121);
            ((System.ComponentModel.ISupportInitialize)(this.customerBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customFieldsBindingSource)).EndInit();
            this.ctrlToptoolbarSplitPanel.Panel1.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.Panel1.PerformLayout();
            this.ctrlToptoolbarSplitPanel.Panel2.ResumeLayout(false);
            this.ctrlToptoolbarSplitPanel.ResumeLayout(false);
            this.ctrlFormToolbar.ResumeLayout(false);
            this.ctrlFormToolbar.PerformLayout();
            this.ctrlTab.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ctrlAddressContextMenuStrip.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pricingSchemeCacheListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.orderTaxCodeCacheListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.paymentTermsCacheListBindingSource)).EndInit();
            this.tabPage4.ResumeLayout(false);
            this.tabPage4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.enumCCardTypeBindingSource)).EndInit();
            this.tabPage2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerSalesOrderListBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customerAddressBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.BindingSource customerBindingSource;
        private Renrenex.Rapid.Base.BindingSourceForPersistentObject customFieldsBindingSource;
        private Renrenex.Rapid.Base.CtrlStyledSplitContainer ctrlToptoolbarSplitPanel;
        private System.Windows.Forms.ToolStrip ctrlFormToolbar;
        private System.Windows.Forms.ToolStripButton bttnNew;
        private System.Windows.Forms.ToolStripButton bttnSave;
        private System.Windows.Forms.ToolStripSplitButton bttnPrint;
        private System.Windows.Forms.ToolStripMenuItem bttnPrint_CustomerInfo;
        private System.Windows.Forms.ToolStripMenuItem currentInventoryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bttnPrint_CustomerTransactionHistory;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton bttnClose;
        private System.Windows.Forms.ToolStripButton bttnExport;
        private System.Windows.Forms.ToolStripSplitButton bttnCopySplitButton;
        private System.Windows.Forms.ToolStripMenuItem copyCustomerMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyVendorMenuItem;
        private System.Windows.Forms.ToolStripButton bttnVersions;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton bttnDeactivate;
        private System.Windows.Forms.ToolStripButton bttnAttachment;
        private System.Windows.Forms.ToolStripDropDownButton toolStripDropDownButton1;
        private System.Windows.Forms.ToolStripMenuItem newToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem activateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem duplicateToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem addAttachmentToolStripMenuItem;
        private Renrenex.Rapid.Base.CtrlStyledTab ctrlTab;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPage1;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlBalance;
        private System.Windows.Forms.Label lblCustomInfoHeaderMain;
        private Renrenex.Rapid.Base.CtrlSplitButton ctrlAddressBttn;
        private System.Windows.Forms.ContextMenuStrip ctrlAddressContextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem businessAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem billingAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shippingAddressToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem addAnotherToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteCurrentAddressToolStripMenuItem;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label13;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label67;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlStyledTextBox1;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox20;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label65;
        private System.Windows.Forms.LinkLabel ctrlAddCustomFields;
        private System.Windows.Forms.Label label64;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom5;
        private System.Windows.Forms.Label label63;
        private System.Windows.Forms.Label ctrlLblCustom5;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox2;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom4;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox3;
        private System.Windows.Forms.Label ctrlLblCustom4;
        private System.Windows.Forms.Label lblDiscount;
        private Renrenex.Rapid.Base.CtrlPercentage ctrlDiscount;
        private System.Windows.Forms.Label lblPricingScheme;
        private Renrenex.Rapid.Base.CtrlAddress ctrlAddress1;
        private System.Windows.Forms.Label label60;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlPricingScheme;
        private System.Windows.Forms.BindingSource pricingSchemeCacheListBindingSource;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox17;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlOrderTaxCode;
        private System.Windows.Forms.BindingSource orderTaxCodeCacheListBindingSource;
        private Renrenex.Rapid.Base.CtrlStyledTextBox textBox18;
        private Renrenex.Rapid.Base.CtrlEntityComboBox ctrlPaymentTerms;
        private System.Windows.Forms.BindingSource paymentTermsCacheListBindingSource;
        private System.Windows.Forms.Label label58;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom3;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlTaxExemptNo;
        private System.Windows.Forms.Label ctrlLblCustom3;
        private System.Windows.Forms.Label lblTaxExemptNo;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom2;
        private System.Windows.Forms.Label lblOrderTaxCode;
        private System.Windows.Forms.Label ctrlLblCustom2;
        private System.Windows.Forms.Label lblPaymentTerms;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom1;
        private System.Windows.Forms.Label ctrlLblCustom1;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPage4;
        private Renrenex.Rapid.Base.CtrlDropdownHostLocation ctrlDefaultLocation;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private Renrenex.Rapid.Base.CtrlReferenceTable ctrlPaymentMethod;
        private Renrenex.Rapid.Base.CtrlReferenceTable ctrlCarrier;
        private System.Windows.Forms.Label lblCustomInfoHeaderExtraInfo;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label5;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom10;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCCardSecurityNum;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label ctrlLblCustom10;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.Label ctrlLblCustom6;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom9;
        private System.Windows.Forms.Label label2;
        private Renrenex.Rapid.Base.CtrlReferenceTable ctrlDefaultSalesRep;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom6;
        private System.Windows.Forms.Label ctrlLblCustom9;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCCardExpDate;
        private System.Windows.Forms.Label ctrlLblCustom7;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom8;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCCardNum;
        private System.Windows.Forms.Label ctrlLblCustom8;
        private Renrenex.Rapid.Base.CtrlStyledTextBox ctrlCustom7;
        private Renrenex.Rapid.Base.CtrlNullableComboBox ctrlCCardType;
        private System.Windows.Forms.BindingSource enumCCardTypeBindingSource;
        private Renrenex.Rapid.Base.CtrlStyledTabPage tabPage2;
        private Renrenex.Rapid.Base.RenrenexDataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderNumberDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderDateDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn orderStatusDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Total;
        private System.Windows.Forms.DataGridViewTextBoxColumn amountPaidDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn Balance;
        private System.Windows.Forms.BindingSource customerSalesOrderListBindingSource;
        private System.Windows.Forms.BindingSource customerAddressBindingSource;
        private Renrenex.Rapid.Base.TooltipBase visualTipProvider1;
        private System.Windows.Forms.ToolStripMenuItem duplicatePOToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem createSOToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem createDropshipPOToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem createWorkOrderToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem splitOrderByPickedInCopyToolStripMenuItem;
        private System.Windows.Forms.ErrorProvider errorProvider1;
    }
}
